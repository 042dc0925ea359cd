namespace MapxOper
{
    public class mapEdit
    {
        public mapEdit(AxMapXLib.AxMap map) { }
        public void openMap(string gst, bool mapxhlp) { }
    }
    public class CreatSymbol
    {
        public CreatSymbol(AxMapXLib.AxMap map, string lon, string lat, string name, string txtcolor, string icon, int icosize, bool labelvisible, decimal labelsize) { }
        public CreatSymbol(AxMapXLib.AxMap map, MapXLib.Points points, string color) { }
        public CreatSymbol(AxMapXLib.AxMap map, MapXLib.Points points, string color, string name) { }
        public CreatSymbol(AxMapXLib.AxMap map, MapXLib.Points points, string color, int n) { }
        public CreatSymbol(AxMapXLib.AxMap map, MapXLib.Point center, double radius, string name) { }
    }
    public class ClearSymbol
    {
        public bool MoveFeature1;
        public ClearSymbol(AxMapXLib.AxMap map, string name, bool b) { }
        public ClearSymbol(AxMapXLib.AxMap map, string name, double lon, double lat, string icon, bool b) { }
    }
}
