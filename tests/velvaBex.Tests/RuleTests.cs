/*
 * Unit tests of helpers that need no running program: selecting vehicles in a tree view, the
 * point-in-polygon check, and reading and writing INI files.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace velvaBex.Tests
{
    public class RuleTests
    {
        //单位下两辆车，查找勾选含所找号码的车辆，GetCarList 读回勾选的车辆，勾选的单位不算在内
        [Fact]
        public void FindCarNoChecksMatchingVehiclesAndGetCarListReadsThemBack()
        {
            TreeView tv = new TreeView();
            TreeNode root = tv.Nodes.Add("DBTree");
            TreeNode unit = root.Nodes.Add("监控中心");
            unit.Tag = "子用户";
            unit.Nodes.Add("京A12345").Tag = "13800000001";
            unit.Nodes.Add("京B67890").Tag = "13800000002";

            // Constructed only for its effect, which is to check the vehicle nodes whose text
            // contains A123, here 京A12345.
            new FindLivAndTv.FindCarNo(tv, "A123");
            FindLivAndTv.GetCarList cars = new FindLivAndTv.GetCarList(tv);

            Assert.Equal("京A12345", cars.NoListChecked);
            Assert.Equal("13800000001", cars.TagListChecked);
            // TagList holds every vehicle's tag, checked or not, and leaves out the unit's tag.
            Assert.Equal("13800000001,13800000002", cars.TagList);

            // Checking the unit node adds nothing to TagListChecked; FTagAndstateAndNoList joins
            // the checked vehicle's number, its tag, an empty field and the unit name.
            unit.Checked = true;
            Assert.Equal("13800000001", cars.TagListChecked);
            Assert.Equal("京A12345|13800000001||监控中心", cars.FTagAndstateAndNoList);
        }

        [Fact]
        public void PtInPolygonCountsCrossingsOfTheClosedRing()
        {
            MapXLib.Points square = new MapXLib.Points();
            square.AddXY(0, 0, 1);
            square.AddXY(10, 0, 1);
            square.AddXY(10, 10, 1);
            square.AddXY(0, 10, 1);
            // The ring is the square from (0,0) to (10,10); (5,5) lies inside it and (15,5) lies
            // to its right.
            MapXLib.Point inside = new MapXLib.Point(), outside = new MapXLib.Point();
            inside.Set(5, 5);
            outside.Set(15, 5);

            Assert.True(map.getFrom().PtInPolygon(inside, square, 4));
            Assert.False(map.getFrom().PtInPolygon(outside, square, 4));
            // With a count of 5, one more than the points added, the inside point is expected to
            // give false.
            Assert.False(map.getFrom().PtInPolygon(inside, square, 5));
        }

        [Fact]
        public void IniFileWritesAndReadsBackBySectionAndKey()
        {
            string path = Path.GetTempFileName();
            iniFile ini = new iniFile(path);
            ini.WriteInivalue("默认加载地图", "CityX", "116.4");
            ini.WriteInivalue("Update", "version", "1.0");
            // Writing CityX a second time replaces its value rather than adding a second key.
            ini.WriteInivalue("默认加载地图", "CityX", "117.2");
            ini.WriteInivalue("默认加载地图", "CityY", "39.9");

            Assert.Equal("117.2", ini.ReadInivalue("默认加载地图", "CityX"));
            Assert.Equal("39.9", ini.ReadInivalue("默认加载地图", "CityY"));
            Assert.Equal("1.0", ini.ReadInivalue("Update", "version"));
            // A key that exists only in another section reads back as the empty string.
            Assert.Equal("", ini.ReadInivalue("Update", "CityX"));
            File.Delete(path);
        }
    }
}
