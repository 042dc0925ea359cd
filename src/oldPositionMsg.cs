/*
 * Builds a readable place description for a longitude/latitude pair by querying named features at
 * that point on a MapX map control. The constructor does the full lookup once: it walks a fixed
 * sequence of layers whose indexes come from publicVar and adds feature names to the private
 * position field, which getposition later returns. getP makes a looser pass over every layer from
 * the second onward and extends a prefix supplied by the caller. GetArea and GetRoalName each
 * return one feature name from a single layer chosen by name, and every method parses lon and lat
 * with double.Parse before searching.
 */
using System;

namespace velvaBex
{
    public class oldPositionMsg
    {
        /// <summary>
        /// Holds the text built by the constructor; it stays empty if coordinate parsing fails or
        /// no layer yields a usable name.
        /// </summary>
        private string position = "";
     
        /// <summary>
        /// Each layer block below has its own empty catch, so a bad layer index or a failed search
        /// skips only that layer and the later blocks still run. The order of the blocks sets the
        /// order of the parts in the text, and a layer index of zero or less switches its block
        /// off.
        /// </summary>
        public oldPositionMsg(AxMapXLib.AxMap mymap, string lon, string lat)
        {
            try
            {
                int g = 0;
                MapXLib.Point ptn;
                MapXLib.CMapXFeatures ftrsLayer;
                MapXLib.Feature ftn;
                ptn = new MapXLib.PointClass();
                // double.Parse follows the current culture's number format, so a value such as
                // 113.65 can fail where the decimal separator is a comma; that failure skips every
                // block below and lands in the outer catch.
                ptn.Set(double.Parse(lon), double.Parse(lat));
                string temp = "";
                string temp_zz = "";
                string temp_qx = "";
                try
                {
                    // The first usable name here replaces position rather than being appended, so
                    // this block starts the text; a name must be longer than one character after
                    // trimming.
                    if (publicVar.msj > 0)
                    {
                        //根据ptn查询地图上数据
                        ftrsLayer = mymap.Layers[publicVar.msj].SearchAtPoint(ptn);
                        // Feature collections are indexed from 1 here: with Count 3, g is 4 and z
                        // runs 1, 2, 3; with Count 0 the loop body never runs.
                        g = ftrsLayer.Count + 1;
                        for (int z = 1; z < g; z++)
                        {
                            ftn = ftrsLayer[z];
                            temp = ftn.Name.Trim();
                            if (temp.Length > 1)
                            {
                                position = temp;
                                break;
                            }
                        }
                    }
                }
                catch { }
                try
                {
                    // Appends the first name longer than one character; temp_qx keeps the last
                    // name examined, which the next block compares against.
                    if (publicVar.mdqj > 0)
                    {
                        //根据ptn查询地图上数据
                        ftrsLayer = mymap.Layers[publicVar.mdqj].SearchAtPoint(ptn);
                        g = ftrsLayer.Count + 1;
                        for (int z = 1; z < g; z++)
                        {
                            ftn = ftrsLayer[z];
                            temp_qx = ftn.Name.Trim();
                            if (temp_qx.Length > 1)
                            {
                                position += temp_qx;
                                break;
                            }
                        }
                    }
                }
                catch { }
                try
                {
                    if (publicVar.mxj > 0)
                    {
                        //根据ptn查询地图上数据
                        ftrsLayer = mymap.Layers[publicVar.mxj].SearchAtPoint(ptn);
                        g = ftrsLayer.Count + 1;
                        for (int z = 1; z < g; z++)
                        {
                            ftn = ftrsLayer[z];
                            temp_zz = ftn.Name.Trim();
                            // A name equal to the one taken from the previous layer is skipped, so
                            // a shared name is not written twice; as in the earlier layers, so is a
                            // name of one character or less.
                            if (temp_qx.Equals(temp_zz) || temp_zz.Length <= 1)
                            {
                                temp_zz = "";
                            }
                            else
                            {
                                position += temp_zz;
                                break;
                            }
                        }
                    }
                }
                catch { }
                string strline = "";
                string strline_s = "";
                try
                {
                    //根据ptn查询地图上数据
                    //高速出口
                    if (publicVar.gs > 0)
                    {
                        // The feature count is fixed from this first search, and every pass of the
                        // loop repeats the search to read feature z.
                        g = mymap.Layers[publicVar.gs].SearchAtPoint(ptn).Count + 1;
                        for (int z = 1; z < g; z++)
                        {
                            // The first name not already contained in position is appended and
                            // ends the loop. A name that trims to empty is found in any string by
                            // IndexOf, so it is always skipped; unlike the first three blocks, a
                            // one-character name is not rejected.
                            strline = ((MapXLib.Feature)mymap.Layers[publicVar.gs].SearchAtPoint(ptn)[z]).Name.Trim();
                            if (position.IndexOf(strline) > -1)
                            {
                                strline = "";
                            }
                            else
                            {
                                position += strline;
                                break;
                            }
                        }
                    }
                }
                catch { }
                try
                {
                    //根据ptn查询地图上数据
                    //高速道口
                    if (publicVar.gd > 0)
                    {
                        // Same containment rule as the block above, so a name already added by an
                        // earlier layer is not written again.
                        g = mymap.Layers[publicVar.gd].SearchAtPoint(ptn).Count + 1;
                        for (int z = 1; z < g; z++)
                        {
                            strline = ((MapXLib.Feature)mymap.Layers[publicVar.gd].SearchAtPoint(ptn)[z]).Name.Trim();
                            if (position.IndexOf(strline) > -1)
                            {
                                strline = "";
                            }
                            else
                            {
                                position += strline;
                                break;
                            }
                        }
                    }
                }
                catch { }
                try
                {
                    //根据ptn查询地图上数据
                    if (publicVar.sd > 0)
                    {
                        g = mymap.Layers[publicVar.sd].SearchAtPoint(ptn).Count + 1;
                        for (int z = 1; z < g; z++)
                        {
                            strline = ((MapXLib.Feature)mymap.Layers[publicVar.sd].SearchAtPoint(ptn)[z]).Name.Trim();
                            if (position.IndexOf(strline) > -1)
                            {
                                strline = "";
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
                catch { }
                try
                {
                    //根据ptn查询地图上数据
                    //其他路级
                    if (publicVar.dl > 0)
                    {
                        // The dl, gl, dl1, dl2 and dl3 blocks repeat this rule in that fixed
                        // order, so each can add at most one name.
                        g = mymap.Layers[publicVar.dl].SearchAtPoint(ptn).Count + 1;
                        for (int z = 1; z < g; z++)
                        {
                            strline = ((MapXLib.Feature)mymap.Layers[publicVar.dl].SearchAtPoint(ptn)[z]).Name.Trim();
                            if (position.IndexOf(strline) > -1)
                            {
                                strline = "";
                            }
                            else
                            {
                                position += strline;
                                break;
                            }
                        }
                    }
                }
                catch { }
                try
                {
                    //根据ptn查询地图上数据
                    //其他路级
                    if (publicVar.gl > 0)
                    {
                        g = mymap.Layers[publicVar.gl].SearchAtPoint(ptn).Count + 1;
                        for (int z = 1; z < g; z++)
                        {
                            strline = ((MapXLib.Feature)mymap.Layers[publicVar.gl].SearchAtPoint(ptn)[z]).Name.Trim();
                            if (position.IndexOf(strline) > -1)
                            {
                                strline = "";
                            }
                            else
                            {
                                position += strline;
                                break;
                            }
                        }
                    }
                }
                catch { }
                try
                {
                    //根据ptn查询地图上数据
                    //其他路级
                    if (publicVar.dl1 > 0)
                    {
                        g = mymap.Layers[publicVar.dl1].SearchAtPoint(ptn).Count + 1;
                        for (int z = 1; z < g; z++)
                        {
                            strline = ((MapXLib.Feature)mymap.Layers[publicVar.dl1].SearchAtPoint(ptn)[z]).Name.Trim();
                            if (position.IndexOf(strline) > -1)
                            {
                                strline = "";
                            }
                            else
                            {
                                position += strline;
                                break;
                            }
                        }
                    }
                }
                catch { }
                try
                {
                    //根据ptn查询地图上数据
                    //其他路级
                    if (publicVar.dl2 > 0)
                    {
                        g = mymap.Layers[publicVar.dl2].SearchAtPoint(ptn).Count + 1;
                        for (int z = 1; z < g; z++)
                        {
                            strline = ((MapXLib.Feature)mymap.Layers[publicVar.dl2].SearchAtPoint(ptn)[z]).Name.Trim();
                            if (position.IndexOf(strline) > -1)
                            {
                                strline = "";
                            }
                            else
                            {
                                position += strline;
                                break;
                            }
                        }
                    }
                }
                catch { }
                try
                {
                    //根据ptn查询地图上数据
                    //其他路级
                    if (publicVar.dl3 > 0)
                    {
                        g = mymap.Layers[publicVar.dl3].SearchAtPoint(ptn).Count + 1;
                        for (int z = 1; z < g; z++)
                        {
                            strline = ((MapXLib.Feature)mymap.Layers[publicVar.dl3].SearchAtPoint(ptn)[z]).Name.Trim();
                            if (position.IndexOf(strline) > -1)
                            {
                                strline = "";
                            }
                            else
                            {
                                position += strline;
                                break;
                            }
                        }
                    }
                }
                catch { }
                try
                {
                    //根据ptn查询地图上数据
                    if (publicVar.xjl > 0)
                    {
                        g = mymap.Layers[publicVar.xjl].SearchAtPoint(ptn).Count + 1;
                        for (int z = 1; z < g; z++)
                        {
                            strline = ((MapXLib.Feature)mymap.Layers[publicVar.xjl].SearchAtPoint(ptn)[z]).Name.Trim();
                            if (position.IndexOf(strline) > -1)
                            {
                                strline = "";
                            }
                            else
                            {
                                // The first unseen name ends the loop either way, but it is added
                                // only when position holds none of the four marker strings tested
                                // here; once an earlier part contains one, this layer adds
                                // nothing.
                                if (position.IndexOf("高速") > -1 || position.IndexOf("S") > -1 || position.IndexOf("G") > -1 || position.IndexOf("路") > -1)
                                {
                                    
                                }
                                else
                                {
                                    position += strline;
                                }
                                break;
                            }
                        }
                    }
                }
                catch { }
                try
                {
                    //根据ptn查询地图上数据
                    if (publicVar.xxd > 0)
                    {
                        g = mymap.Layers[publicVar.xxd].SearchAtPoint(ptn).Count + 1;
                        for (int z = 1; z < g; z++)
                        {
                            strline = ((MapXLib.Feature)mymap.Layers[publicVar.xxd].SearchAtPoint(ptn)[z]).Name.Trim();
                            if (position.IndexOf(strline) > -1)
                            {
                                strline = "";
                            }
                            else
                            {
                                // Here a marker match only drops the name. The suffix on the next
                                // line is still appended whenever this layer yields a name that is
                                // not already in position.
                                if (position.IndexOf("高速") > -1 || position.IndexOf("S") > -1 || position.IndexOf("G") > -1 || position.IndexOf("路") > -1)
                                {
                                    strline = "";
                                }
                                // With position "X", an unseen name "Y" and no marker present, the
                                // result is "XY" followed by the suffix; with a marker present it
                                // is "X" followed by the suffix.
                                position = position + strline + "附近";
                                break;
                            }
                        }
                    }
                }
                catch { }
            }
            catch(Exception ex)
            {
                // Only the point setup above the layer blocks can reach this catch, so position is
                // still empty at this point.
                Console.WriteLine("PositionMsg:"+ex.Message); 
            }
        }

        /// <summary>
        /// Builds on the caller's position argument and leaves the field untouched. Layer 1 is
        /// skipped, and for each later layer with a hit only the first feature is examined; its
        /// name is not trimmed before the checks.
        /// </summary>
        public string getP( AxMapXLib.AxMap MapMain, string lon, string lat,string position)
        {
            try
            {
            MapXLib.Point ptn;
            MapXLib.CMapXFeatures ftrsLayer;
            MapXLib.Feature ftn;
            ptn = new MapXLib.PointClass();
            ptn.Set(double.Parse(lon), double.Parse(lat));
            string temp = "";
            for (int i = 2; i <= MapMain.Layers.Count; i++)
            {
                //根据ptn查询地图上数据
                if (((MapXLib.CMapXFeatures)((MapXLib.CMapXLayer)MapMain.Layers[i]).SearchAtPoint(ptn)).Count > 0)
                {
                    ftrsLayer = ((MapXLib.CMapXFeatures)((MapXLib.CMapXLayer)MapMain.Layers[i]).SearchAtPoint(ptn));
                    ftn = ftrsLayer[1];
                    // A name of one character or less adds nothing for this layer.
                    if (ftn.Name.Length > 1)
                    {
                        temp = ftn.Name.ToString();
                        // Once position contains any of the four marker strings tested below, no
                        // later layer can add text.
                        if (position.IndexOf(temp) > -1)
                        {
                            temp = "";
                        }
                        else
                        {
                            // Names with these prefixes, or containing the string checked below,
                            // are cleared to empty, but the append step still runs and adds an
                            // empty string.
                            if (ftn.Name.StartsWith("豫") || ftn.Name.StartsWith("L"))
                            {
                                temp = "";
                            }

                            //去掉“报警”
                            if (ftn.Name.IndexOf("报警") > -1)
                            {
                                temp = "";
                            }

                            //判断当前线名称替换字符串中是否有道路
                            if (position.IndexOf("高速") > -1 || position.IndexOf("S") > -1 || position.IndexOf("G") > -1 || position.IndexOf("路") > -1)
                            {
                                temp = "";
                            }
                            else
                            {
                                position = position  + temp;
                            }
                        }
                    }
                    else
                        position = position + "";
                }
                else
                    position = position + "";
            }
            return position;
            }
            catch
            {
                // Any failure, including a parse error, discards the accumulated text and returns
                // this fixed message instead.
                return "地图！";
            }
        }


        public string getposition()
        {
            // Returns the constructor's result; it is empty when the constructor reached its outer
            // catch or found no usable name.
            return position;
        }

        public string GetArea(AxMapXLib.AxMap mymap, string lon, string lat)
        {
            string category="";
            try
            {
                int g = 0;
                MapXLib.Point ptn;
                MapXLib.CMapXFeatures ftrsLayer;
                MapXLib.Feature ftn;
                ptn = new MapXLib.PointClass();
                ptn.Set(double.Parse(lon), double.Parse(lat));
               
                // The layer is looked up by the name in publicVar.areaLayName rather than by
                // index; a missing layer lands in the catch.
                ftrsLayer = mymap.Layers[publicVar.areaLayName].SearchAtPoint(ptn);
                g = ftrsLayer.Count + 1;
                for (int z = 1; z < g; z++)
                {
                    ftn = ftrsLayer[z];
                    
                    category = ftn.Name.Trim();
                    // Returns the first trimmed name longer than one character. If none qualifies,
                    // category still holds the last name examined, so the trimmed names " " then
                    // "A" give "A", and with no features the result is empty.
                    if (category.Length > 1)
                    {
                        return category;
                    }

                }


            }
            catch (Exception ex)
            {
                // After an exception, the method returns whichever name was last read before the
                // failure, or an empty string.
                Console.WriteLine("PositionMsg:" + ex.Message);
            }
            return category;
        }

        /// <summary>
        /// Same lookup as GetArea, but the caller picks the layer through layername; the same
        /// fallback to the last examined name applies when no name is longer than one character.
        /// </summary>
        public string GetRoalName(AxMapXLib.AxMap mymap, string layername, string lon, string lat)
        {
            string category = "";
            try
            {
                int g = 0;
                MapXLib.Point ptn;
                MapXLib.CMapXFeatures ftrsLayer;
                MapXLib.Feature ftn;
                ptn = new MapXLib.PointClass();
                ptn.Set(double.Parse(lon), double.Parse(lat));

                ftrsLayer = mymap.Layers[layername].SearchAtPoint(ptn);
                g = ftrsLayer.Count + 1;
                for (int z = 1; z < g; z++)
                {
                    ftn = ftrsLayer[z];

                    category = ftn.Name.Trim();
                    if (category.Length > 1)
                    {
                        return category;
                    }

                }


            }
            catch (Exception ex)
            {
                Console.WriteLine("PositionMsg:" + ex.Message);
            }
            return category;
        }
    }
}
