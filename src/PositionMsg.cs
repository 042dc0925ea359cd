/*
 * Builds a text description of a longitude/latitude point by running MapX SearchAtPoint queries
 * against a map control's layers. The constructor parses the coordinates, queries a fixed sequence
 * of layers and appends at most one feature name per layer to the position field:
 * administrative-boundary layers first, then road layers by name, then layers picked through
 * values held in publicVar. getposition returns that text afterwards. GetArea and GetRoalName each
 * query a single layer and return the first feature name longer than one character. Each layer
 * query has its own try block, so a missing layer or failed search skips only that layer.
 */
using System;
namespace velvaBex
{
    public class PositionMsg
    {
        /// <summary>
        /// Accumulates the description across the constructor's layer queries; it starts empty, so
        /// getposition returns "" when the coordinates fail to parse or no layer yields a name.
        /// </summary>
        private string position = "";
        /// <summary>
        /// The order of the layer blocks below fixes the order of the text, and most later blocks
        /// skip names already contained in position, so reordering them changes both the wording
        /// and which names get filtered out.
        /// </summary>
        public PositionMsg(AxMapXLib.AxMap mymap, string lon, string lat)
        {
            try
            {
                // Holds Count + 1 because the MapX feature collections are indexed from 1; for
                // example, Count 3 gives icount 4 and the loops visit i = 1, 2, 3, while Count 0
                // runs no iterations.
                int icount = 0;
                MapXLib.Point mypoint = new MapXLib.Point();
                // Longitude is the X coordinate and latitude the Y; double.Parse throws on text
                // that is not a number, and that exception goes to the outer catch, so no layer is
                // queried.
                mypoint.Set(double.Parse(lon), double.Parse(lat));
                string smsg = "";
                string smsg1 = "";
                string smsg2 = "";
                MapXLib.CMapXFeatures myFeatures;
                //省、地区、州、县、市
                try
                {
                    // The boundary layer is queried only when publicVar.msj is positive, but it is
                    // still looked up by its fixed name; the flag only switches the lookup on or
                    // off.
                    if (publicVar.msj > 0)
                    {
                        myFeatures = (MapXLib.CMapXFeatures)((MapXLib.CMapXLayer)mymap.Layers.Item("面省界")).SearchAtPoint(mypoint);
                        icount = myFeatures.Count + 1;
                        for (int i = 1; i < icount; i++)
                        {
                            smsg = ((MapXLib.CMapXFeature)myFeatures.Item(i)).Name.Trim();
                            // Names of zero or one character are skipped, and the first longer
                            // name replaces position instead of being appended, which makes this
                            // the start of the description.
                            if (smsg.Length > 1)
                            {
                                position = smsg;
                                break;
                            }
                        }
                    }

                }
                catch
                {
                }
                try
                {
                    if (publicVar.mdqj > 0)
                    {
                        // Queried only when publicVar.mdqj is positive; the first name longer than
                        // one character is appended straight after the previous text with no
                        // separator.
                        myFeatures = (MapXLib.CMapXFeatures)((MapXLib.CMapXLayer)mymap.Layers.Item("面地区界")).SearchAtPoint(mypoint);
                        icount = myFeatures.Count + 1;
                        for (int i = 1; i < icount; i++)
                        {
                            smsg2 = ((MapXLib.CMapXFeature)myFeatures.Item(i)).Name.Trim();
                            if (smsg2.Length > 1)
                            {
                                position += smsg2;
                                break;
                            }
                        }
                    }
                }
                catch
                {
                }
                try
                {
                    if (publicVar.mxj > 0)
                    {
                        // Queried only when publicVar.mxj is positive; from here on the filter
                        // changes from a length check to a containment check.
                        myFeatures = (MapXLib.CMapXFeatures)((MapXLib.CMapXLayer)mymap.Layers.Item("面县界")).SearchAtPoint(mypoint);
                        icount = myFeatures.Count + 1;
                        for (int i = 1; i < icount; i++)
                        {
                            smsg1 = ((MapXLib.CMapXFeature)myFeatures.Item(i)).Name.Trim();
                            // A name already contained in position is skipped and the next feature
                            // is tried; for example, if position already ends with a county name
                            // that this layer returns, the layer adds nothing. An empty name is
                            // also skipped because IndexOf("") returns 0.
                            if (position.IndexOf(smsg1) > -1)
                            {
                                smsg1 = "";
                            }
                            else
                            {
                                position += smsg1;
                                break;
                            }
                        }
                    }
                }
                catch
                {
                }
                try
                {
                    // The town layer and the village layer below are queried on every call, with
                    // no publicVar flag.
                    myFeatures = (MapXLib.CMapXFeatures)((MapXLib.CMapXLayer)mymap.Layers.Item("乡镇")).SearchAtPoint(mypoint);
                    icount = myFeatures.Count + 1;
                    for (int i = 1; i < icount; i++)
                    {
                        smsg1 = ((MapXLib.CMapXFeature)myFeatures.Item(i)).Name.Trim();
                        if (position.IndexOf(smsg1) > -1)
                        {
                            smsg1 = "";
                        }
                        else
                        {
                            position += smsg1;
                            break;
                        }
                    }
                }
                catch
                {
                }
                try
                {
                    myFeatures = (MapXLib.CMapXFeatures)((MapXLib.CMapXLayer)mymap.Layers.Item("村庄")).SearchAtPoint(mypoint);
                    icount = myFeatures.Count + 1;
                    for (int i = 1; i < icount; i++)
                    {
                        smsg1 = ((MapXLib.CMapXFeature)myFeatures.Item(i)).Name.Trim();
                        if (position.IndexOf(smsg1) > -1)
                        {
                            smsg1 = "";
                        }
                        else
                        {
                            position += smsg1;
                            break;
                        }
                    }
                }
                catch
                {

                }
                //高速
                string smsg3 = "";
                string smsg4 = "";
                MapXLib.Features features;
                try
                {
                    // The expressway layer appends its name followed by the suffix 高速; the
                    // containment check tests only the bare name, so a name A yields "…A高速".
                    features = (MapXLib.Features)((MapXLib.CMapXLayer)mymap.Layers.Item("高速")).SearchAtPoint(mypoint);
                    icount = features.Count + 1;
                    for (int i = 1; i < icount; i++)
                    {
                        smsg3 = ((MapXLib.Feature)features.Item(i)).Name.Trim();
                        if (position.IndexOf(smsg3) > -1)
                        {
                            smsg3 = "";
                        }
                        else
                        {
                            position = position + smsg3 + "高速";
                            break;
                        }
                    }
                }
                catch
                {

                }

                try
                {
                    // The national-road layer is queried only when publicVar.gd is positive and
                    // appends the suffix 国道.
                    if (publicVar.gd > 0)
                    {
                        features = (MapXLib.Features)((MapXLib.CMapXLayer)mymap.Layers.Item("国道")).SearchAtPoint(mypoint);
                        icount = features.Count + 1;
                        for (int i = 1; i < icount; i++)
                        {
                            smsg3 = ((MapXLib.Feature)features.Item(i)).Name.Trim();
                            if (position.IndexOf(smsg3) > -1)
                            {
                                smsg3 = "";
                            }
                            else
                            {
                                position = position + smsg3 + "国道";
                                break;
                            }
                        }
                    }
                }
                catch
                {
                }
                try
                {
                    // The provincial-road layer has no flag and appends the suffix 省道.
                    features = (MapXLib.Features)((MapXLib.CMapXLayer)mymap.Layers.Item("省道")).SearchAtPoint(mypoint);
                    icount = features.Count + 1;
                    for (int i = 1; i < icount; i++)
                    {
                        smsg3 = ((MapXLib.Feature)features.Item(i)).Name.Trim();
                        if (position.IndexOf(smsg3) > -1)
                        {
                            smsg3 = "";
                        }
                        else
                        {
                            position = position + smsg3 + "省道";
                            break;
                        }
                    }
                }
                catch
                {
                }
                try
                {
                    // The county-road layer appends the suffix 县道; the two city-road layers after
                    // it append bare names.
                    myFeatures = (MapXLib.CMapXFeatures)((MapXLib.CMapXLayer)mymap.Layers.Item("县道")).SearchAtPoint(mypoint);
                    icount = myFeatures.Count + 1;
                    for (int i = 1; i < icount; i++)
                    {
                        smsg4 = ((MapXLib.CMapXFeature)myFeatures.Item(i)).Name.Trim();
                        if (position.IndexOf(smsg4) > -1)
                        {
                            smsg4 = "";
                        }
                        else
                        {
                            position = position + smsg4 + "县道";
                            break;
                        }
                    }
                }
                catch
                {
                }
                try
                {
                    myFeatures = (MapXLib.CMapXFeatures)((MapXLib.CMapXLayer)mymap.Layers.Item("市区杂路")).SearchAtPoint(mypoint);
                    icount = myFeatures.Count + 1;
                    for (int i = 1; i < icount; i++)
                    {
                        smsg4 = ((MapXLib.CMapXFeature)myFeatures.Item(i)).Name.Trim();
                        if (position.IndexOf(smsg4) > -1)
                        {
                            smsg4 = "";
                        }
                        else
                        {
                            position += smsg4;
                            break;
                        }
                    }
                }
                catch
                {
                }

                try
                {
                    features = (MapXLib.Features)((MapXLib.CMapXLayer)mymap.Layers.Item("市区道路")).SearchAtPoint(mypoint);
                    icount = features.Count + 1;
                    for (int i = 1; i < icount; i++)
                    {
                        smsg3 = ((MapXLib.Feature)features.Item(i)).Name.Trim();
                        if (position.IndexOf(smsg3) > -1)
                        {
                            smsg3 = "";
                        }
                        else
                        {
                            position += smsg3;
                            break;
                        }
                    }
                }
                catch
                {
                }
                try
                {
                    if (publicVar.gl > 0)
                    {
                        // The value of publicVar.gl is itself passed to Layers.Item, so this layer
                        // is chosen by that value rather than by a fixed name, and a value of zero
                        // or less skips the layer entirely.
                        features = (MapXLib.Features)((MapXLib.CMapXLayer)mymap.Layers.Item(publicVar.gl)).SearchAtPoint(mypoint);
                        icount = features.Count + 1;
                        for (int i = 1; i < icount; i++)
                        {
                            smsg3 = ((MapXLib.Feature)features.Item(i)).Name.Trim();
                            if (position.IndexOf(smsg3) > -1)
                            {
                                smsg3 = "";
                            }
                            else
                            {
                                position += smsg3;
                                break;
                            }
                        }
                    }


                }
                catch
                {
                }
                try
                {
                    // Same pattern as the block above, with the layer chosen by publicVar.dl1; dl2
                    // and dl3 follow below in that order.
                    if (publicVar.dl1 > 0)
                    {
                        features = (MapXLib.Features)((MapXLib.CMapXLayer)mymap.Layers.Item(publicVar.dl1)).SearchAtPoint(mypoint);
                        icount = features.Count + 1;
                        for (int i = 1; i < icount; i++)
                        {
                            smsg3 = ((MapXLib.Feature)features.Item(i)).Name.Trim();
                            if (position.IndexOf(smsg3) > -1)
                            {
                                smsg3 = "";
                            }
                            else
                            {
                                position += smsg3;
                                break;
                            }
                        }
                    }
                }
                catch
                {
                }
                try
                {
                    if (publicVar.dl2 > 0)
                    {
                        features = (MapXLib.Features)((MapXLib.CMapXLayer)mymap.Layers.Item(publicVar.dl2)).SearchAtPoint(mypoint);
                        icount = features.Count + 1;
                        for (int i = 1; i < icount; i++)
                        {
                            smsg3 = ((MapXLib.Feature)features.Item(i)).Name.Trim();
                            if (position.IndexOf(smsg3) > -1)
                            {
                                smsg3 = "";
                            }
                            else
                            {
                                position += smsg3;
                                break;
                            }
                        }
                    }
                }
                catch
                {
                }

                try
                {
                    if (publicVar.dl3 > 0)
                    {
                        features = (MapXLib.Features)((MapXLib.CMapXLayer)mymap.Layers.Item(publicVar.dl3)).SearchAtPoint(mypoint);
                        icount = features.Count + 1;
                        for (int i = 1; i < icount; i++)
                        {
                            smsg3 = ((MapXLib.Feature)features.Item(i)).Name.Trim();
                            if (position.IndexOf(smsg3) > -1)
                            {
                                smsg3 = "";
                            }
                            else
                            {
                                position += smsg3;
                                break;
                            }
                        }
                    }
                }
                catch
                {
                }
                try
                {
                    if (publicVar.xjl > 0)
                    {
                        // The search runs once here to get the count and again inside the loop for
                        // each item, so the index i relies on repeated searches at the same point
                        // returning the same collection in the same order.
                        icount = ((MapXLib.CMapXFeatures)((MapXLib.CMapXLayer)mymap.Layers.Item(publicVar.xjl)).SearchAtPoint(mypoint)).Count + 1;
                        for (int i = 1; i < icount; i++)
                        {
                            smsg3 = ((MapXLib.CMapXFeature)((MapXLib.CMapXFeatures)((MapXLib.CMapXLayer)mymap.Layers.Item(publicVar.xjl)).SearchAtPoint(mypoint)).Item(i)).Name.Trim();
                            if (position.IndexOf(smsg3) > -1)
                            {
                                smsg3 = "";
                            }
                            else
                            {
                                position += smsg3;
                                break;
                            }
                        }
                    }
                }
                catch
                {
                }
                try
                {
                    if (publicVar.xxd > 0)
                    {
                        icount = ((MapXLib.CMapXFeatures)((MapXLib.CMapXLayer)mymap.Layers.Item(publicVar.xxd)).SearchAtPoint(mypoint)).Count + 1;
                        for (int i = 1; i < icount; i++)
                        {
                            // Same double-search pattern, using publicVar.xxd to choose the layer.
                            smsg3 = ((MapXLib.CMapXFeature)((MapXLib.CMapXFeatures)((MapXLib.CMapXLayer)mymap.Layers.Item(publicVar.xxd)).SearchAtPoint(mypoint)).Item(i)).Name.Trim();
                            if (position.IndexOf(smsg3) > -1)
                            {
                                smsg3 = "";
                            }
                            else
                            {
                                // Unlike the earlier blocks, this last block separates its name
                                // with a space and adds the suffix 附近, so for a name B the text
                                // ends "… B附近".
                                position = position + " " + smsg3 + "附近";
                                break;
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            catch (Exception er)
            {
                // Only failures outside the per-layer try blocks reach here, such as unparsable
                // coordinates, so position stays empty in that case and the message goes only to
                // the console.
                Console.WriteLine("PositionMsg:" + er.Message);
            }
        }

        /// <summary>
        /// Returns the text built once by the constructor; calling it again never re-queries the
        /// map.
        /// </summary>
        public string getposition()
        {
            return position;
        }
        /// <summary>
        /// Queries the layer whose name is in publicVar.areaLayName and returns the first feature
        /// name longer than one character.
        /// </summary>
        public string GetArea(AxMapXLib.AxMap mymap, string lon, string lat)
        {
            string area = "";
            try
            {
                int icount = 0;
                MapXLib.Point mypoint = new MapXLib.Point();
                mypoint.Set(double.Parse(lon), double.Parse(lat));
                MapXLib.CMapXFeatures myFeatures = (MapXLib.CMapXFeatures)((MapXLib.CMapXLayer)mymap.Layers.Item(publicVar.areaLayName)).SearchAtPoint(mypoint);
                icount = myFeatures.Count + 1;
                // If no name is longer than one character, the loop ends with area holding the
                // last name read; for example, a single feature named "A" returns "A", and no
                // features return "".
                for (int i = 1; i < icount; i++)
                {
                    area = ((MapXLib.CMapXFeature)myFeatures.Item(i)).Name.Trim();
                    if (area.Length > 1)
                    {
                        return (area);
                    }
                }
                return area;
            }
            catch (Exception er)
            {
                // On a parse or layer failure the message is logged, and the method returns
                // whatever area held at that moment, which is "" if the loop was never reached.
                Console.WriteLine("PositionMsg:" + er.Message);
            }
            return area;
        }

        /// <summary>
        /// Same lookup as GetArea, but the caller supplies the layer name; it uses the
        /// first-name-longer-than-one-character rule, not the containment check the constructor
        /// uses.
        /// </summary>
        public string GetRoalName(AxMapXLib.AxMap mymap, string layername, string lon, string lat)
        {
            string smsg = "";
            try
            {
                int icount = 0;
                MapXLib.Point mypoint = new MapXLib.Point();
                mypoint.Set(double.Parse(lon), double.Parse(lat));
                MapXLib.Features features = (MapXLib.Features)((MapXLib.CMapXLayer)mymap.Layers.Item(layername)).SearchAtPoint(mypoint);
                icount = features.Count + 1;
                for (int i = 1; i < icount; i++)
                {
                    smsg = ((MapXLib.Feature)features.Item(i)).Name.Trim();
                    if (smsg.Length > 1)
                    {
                        return smsg;
                    }
                }
            }
            catch (Exception er)
            {
                Console.WriteLine("PositionMsg:" + er.Message);
            }
            // Reached when no name qualified or an exception was logged; it returns the last name
            // read, or "" if none was read.
            return smsg;

        }
    }
}
