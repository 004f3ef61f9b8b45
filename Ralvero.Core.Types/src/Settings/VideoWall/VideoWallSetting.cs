/*
 * Holds a video wall layout as XML-serializable lists: a grid holds walls, and each wall holds
 * resources placed by column and row with a size, plus blocks sized as fractions of the area the
 * resources cover. Both list-holding classes convert to and from XML with XmlSerializer and fall
 * back to a fresh empty object when input is null, empty or unreadable. The wall's geometry
 * helpers each sort ListResource in place with ResourceComparer and read its first entry, and
 * ValidateBlocks combines them into one area rectangle. Equality is reference identity, since the
 * overrides only delegate to object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Drawing;

namespace Ralvero.Core.Types.Settings.VideoWall
{
    [Serializable]
    public class VideoGridSetting
    {
        public List<VideoWallSettings> ListWall = new List<VideoWallSettings>();
        public VideoGridSetting()
        {
        }

        /// <summary>
        /// Any exception is swallowed, so malformed XML gives the same empty grid as null or "" and
        /// callers cannot tell them apart.
        /// </summary>
        public static VideoGridSetting VideoGridSettingsFromXmlStr(string xmlSettings)
        {
            try
            {
                // if settings are empty => return a new setting
                if (xmlSettings == null || xmlSettings == "")
                {
                    return new VideoGridSetting();
                }

                // Retrieve program settings 
                XmlSerializer s = new XmlSerializer(typeof(VideoGridSetting));
                TextReader r = new StringReader(xmlSettings);
                return (VideoGridSetting)s.Deserialize(r);
            }
            catch
            {
                // deserialzation impossible => return a new setting
                return new VideoGridSetting();
            }
        }

        /// <summary>
        /// Output is the text that VideoGridSettingsFromXmlStr reads back.
        /// </summary>
        public string ToXmlString()
        {
            StringWriter tw = new StringWriter();

            // Serialization
            XmlSerializer xtw = new XmlSerializer(this.GetType());
            xtw.Serialize(tw, this);
            return tw.ToString();
        }

        /// <summary>
        /// Delegates to object, so two grids with identical lists are unequal unless they are the
        /// same instance; GetHashCode matches this.
        /// </summary>
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }




    [Serializable]
    public class VideoWallSettings
    {
        public string Name = "?";
        public string Tooltip = "";
        public List<ResourceSettings> ListResource = new List<ResourceSettings>();

        public List<BlockSettings> ListBlock = new List<BlockSettings>();

        public VideoWallSettings()
        {
        }

        /// <summary>
        /// Same contract as VideoGridSettingsFromXmlStr: null, "" or unreadable XML all yield a
        /// wall with Name "?" and empty lists.
        /// </summary>
        public static VideoWallSettings VideoWallSettingsFromXmlStr(string xmlSettings)
        {
            try
            {
                // if settings are empty => return a new setting
                if (xmlSettings == null || xmlSettings == "")
                {
                    return new VideoWallSettings();
                }

                // Retrieve program settings 
                XmlSerializer s = new XmlSerializer(typeof(VideoWallSettings));
                TextReader r = new StringReader(xmlSettings);
                return (VideoWallSettings)s.Deserialize(r);
            }
            catch
            {
                // deserialzation impossible => return a new setting
                return new VideoWallSettings();
            }
        }

        public string ToXmlString()
        {
            StringWriter tw = new StringWriter();

            // Serialization
            XmlSerializer xtw = new XmlSerializer(this.GetType());
            xtw.Serialize(tw, this);
            return tw.ToString();
        }

        public override string ToString()
        {
            return this.Name;
        }
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }


        /// <summary>
        /// Returns Col and Lig of whichever resource ResourceComparer puts first, as X and Y; an
        /// empty list gives (0, 0).
        /// </summary>
        public Point GetStartingPoint()
        {
            int col=0, lig=0;
            if (ListResource.Count > 0)
            {
                // The sort reorders ListResource itself, so callers see the new order afterwards.
                ListResource.Sort(new ResourceComparer());
                col = ListResource[0].Col;
                lig = ListResource[0].Lig;
            }
            return new Point(col, lig);
        }

        /// <summary>
        /// Sums Width over every resource sharing the first sorted resource's Lig: with Lig values
        /// 0, 0, 1, widths 2, 3, 4 and a first entry at Lig 0, the result is 5.
        /// </summary>
        public int GetBlockAreaWidth()
        {
            int Width = 0;
            // An empty list leaves lig at -1, the loop adds nothing and the width is 0.
            int lig = -1;
            ListResource.Sort(new ResourceComparer());
            if (ListResource.Count > 0)
            {
                lig = ListResource[0].Lig;
            }
            foreach (ResourceSettings rsources in ListResource)
            {
                if (lig == rsources.Lig)
                {
                    Width += rsources.Width;
                }
            }
            return Width;

        }

        /// <summary>
        /// Same as GetBlockAreaWidth along the other axis: sums Height over resources sharing the
        /// first sorted resource's Col, and returns 0 for an empty list.
        /// </summary>
        public int GetBlockAreaHeight()
        {
            int Height = 0;
            int col = -1;
            ListResource.Sort(new ResourceComparer());
            if (ListResource.Count > 0)
            {
                col = ListResource[0].Col;
            }
            foreach (ResourceSettings rsources in ListResource)
            {
                if (col == rsources.Col)
                {
                    Height += rsources.Height;
                }
            }
            return Height;

        }

        /// <summary>
        /// Returns true when there are no resources or when no block overlaps more than one
        /// resource, and false at the first block that does.
        /// </summary>
        public bool ValidateBlocks()
        {
            if (ListResource.Count > 0)
            {
                int blocArreaWidth = GetBlockAreaWidth();
                int blocArreaHeight = GetBlockAreaHeight();
                Point startPoint = GetStartingPoint();
                Rectangle blockArea = new Rectangle(startPoint.X, startPoint.Y, blocArreaWidth, blocArreaHeight);
                foreach (BlockSettings block in ListBlock)
                {
                    // Fractions scale by the area size and truncate toward zero: LigDivision 0.5
                    // on height 5 gives 2.5, cast to 2.
                    int ligDiv = (int)(block.LigDivision * blockArea.Height);
                    int heightDiv = (int)(block.HeightDivision * blockArea.Height);
                    int colDiv = (int)(block.ColDivision * blockArea.Width);
                    int widthDiv = (int)(block.WidthDivision * blockArea.Width);
                    // Block origin is offset by the start point, like blockArea.
                    Rectangle blockDivision = new Rectangle(blockArea.X + colDiv, blockArea.Y + ligDiv, widthDiv, heightDiv);

                    // Reset for each block, so the limit of one overlapping resource applies per
                    // block, not to the wall as a whole.
                    int countCrossBlock = 0;
                    foreach (ResourceSettings rsources in ListResource)
                    {
                        Rectangle rect = new Rectangle(rsources.Col, rsources.Lig, rsources.Width, rsources.Height);
                        if (rect.IntersectsWith(blockDivision))
                        {
                            countCrossBlock++;
                        }
                        // Checked after every resource, so the method returns as soon as a second
                        // overlap appears without scanning the rest.
                        if (countCrossBlock > 1)
                        {
                            return false;
                        }
                    }

                }

            }
            return true;
        }

        /// <summary>
        /// A block is named and appended only when its Name is exactly ""; with any other name
        /// ListBlock stays unchanged.
        /// </summary>
        public void AddBlocks(BlockSettings block)
        {
            if (block.Name == "")
            {
                // The name is the wall name followed by year, month, day, hour, minute, second and
                // millisecond, each written without padding or separators.
                block.Name = this.Name + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString()
                                    + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() + DateTime.Now.Millisecond.ToString();
                ListBlock.Add(block);
            }
        }
    }
}
