/*
 * Tracks intermediate points placed along a mask's lane segments, storing each as a fractional
 * position (ratio) along its segment so the point can be recomputed after the segment moves.
 * LaneSeparator turns the ratio into pixel coordinates by linear interpolation between the segment
 * endpoints, and can derive a new ratio from a column clamped to the segment. Chaussee pairs a
 * lane with its separators and deep-clones both. Config keeps cloned copies of a mask and a
 * chaussee so edits are made on copies.
 */
using System;
using System.Collections.Generic;
using Ralvero.Core.Types;
using System.Linq;

namespace Telvonex.UI.APVD.Controls.Mask
{
    public class LaneSeparator
        //Classes implémentées pour la création de points intermédiaires sur un Segment
        //Le point est toujours situé sur le Segment où il a été créé même si le segment est déplacé
    {
        public float ratio;
        public CT_Mask.CT_Lanes.CT_Lane.CT_Segment  SegmentOwner;
        public CT_Mask.CT_Point point = new CT_Mask.CT_Point();

        public LaneSeparator(ref CT_Mask.CT_Lanes.CT_Lane.CT_Segment Seg, float lastSepRatio)
        {
            SegmentOwner = Seg;
            // The new separator sits halfway between the previous one and the segment end:
            // lastSepRatio 0 gives 0.5, and 0.5 gives 0.75.
            ratio = lastSepRatio+(1-lastSepRatio)/2;
            point = GetCTPoint(Seg.line.p1, Seg.line.p2);
        }

        /// <summary>
        /// Interpolates from point1 toward point2 by ratio, then truncates to int: ratio 0.5
        /// between col 10 and col 31 gives 20.
        /// </summary>
        public CT_Mask.CT_Point GetCTPoint(CT_Mask.CT_Point point1, CT_Mask.CT_Point point2)
        {
            return new CT_Mask.CT_Point
            {
                col = (int)((point2.col - point1.col) * ratio + point1.col),
                lig = (int)((point2.lig - point1.lig) * ratio + point1.lig)
            };
        }
        public void ReplacePoint(CT_Mask.CT_Lanes.CT_Lane.CT_Segment Seg)
        {
            SegmentOwner = Seg;
            // Updates the existing point object in place, so anything holding a reference to it
            // sees the new coordinates.
            point.col=(int)((SegmentOwner.line.p2.col - SegmentOwner.line.p1.col) * ratio + SegmentOwner.line.p1.col);
            point.lig=(int)((SegmentOwner.line.p2.lig - SegmentOwner.line.p1.lig) * ratio + SegmentOwner.line.p1.lig);
        }
        /// <summary>
        /// Only the ratio changes here; point is not recomputed until ReplacePoint(Seg) runs. With
        /// p1.col 100 and p2.col 200, col 150 gives 0.5, and col 250 is clamped to 200, giving 1.
        /// </summary>
        public void ReplacePoint(int col)
        {
            try
            {
                //bornes sur les colonnes
                int min = Math.Min(SegmentOwner.line.p1.col, SegmentOwner.line.p2.col);
                int max = Math.Max(SegmentOwner.line.p1.col, SegmentOwner.line.p2.col);

                if (col < min)
                {
                    col = min;
                }
                if (col > max)
                {
                    col = max;
                }
                // A vertical segment has equal columns, so the division is skipped and the
                // separator is put at the midpoint.
                if (SegmentOwner.line.p2.col != SegmentOwner.line.p1.col)
                {
                ratio =(float)(col- SegmentOwner.line.p1.col)/(float)(SegmentOwner.line.p2.col - SegmentOwner.line.p1.col);
                }
                else
                {
                    ratio = 0.5f;
                }
            }
            catch 
            {

            }
        }
        /// <summary>
        /// The clone is owned by a new empty segment, not this one, while ratio and point
        /// coordinates are copied. If anything throws, null is returned.
        /// </summary>
        public LaneSeparator GetClone()
        {
            try
            {
                float ratio = 0;
                CT_Mask.CT_Lanes.CT_Lane.CT_Segment Segtemp=new CT_Mask.CT_Lanes.CT_Lane.CT_Segment();

                return new LaneSeparator(ref Segtemp, ratio)
                {
                    ratio = this.ratio,
                    point = { col = this.point.col, lig = this.point.lig }
                };
            }
            catch
            {
                return null;
            }
        }
    }
    public class Chaussee
        //Classe implémentée en analogie avec la sélection de chaussée d'un sens en détection mobile
        //également pour l'ajout de points intermédiaires
    {
        public CT_Mask.CT_Lanes.CT_Lane lane;
        public List<LaneSeparator> laneSeparators = new List<LaneSeparator>();
        public int indexe = -1;
        public Chaussee(CT_Mask.CT_Lanes.CT_Lane anewlane)
        {
            lane = anewlane;
        }
        public CT_Mask.CT_Lanes.CT_Lane GetLaneClone(bool standardOrAdvancedTD)
        {
            return lane.GetClone(standardOrAdvancedTD);
        }
        public Chaussee GetClone(CT_Mask aMask)
        {
            try
            {

                // Lane cloning is asked for traffic-data handling when either the advanced or the
                // standard traffic-data function is available on the mask.
                Chaussee clone = new Chaussee(lane.GetClone(aMask.possibleFunctions.advancedTraficData|| aMask.possibleFunctions.standardTraficData));

                foreach (LaneSeparator ls in laneSeparators)
                {
                    clone.laneSeparators.Add(ls.GetClone());
                }
                return clone;
                
            }
            catch
            {
                return null;
            }
        }

        public class Config//Classe implémentée en analogie avec ChausseeSelectFormModification pour les points intermédiaires
        {
            private CT_Mask _mask;//CT_Mask
            private Chaussee _chaussee;
            public CT_Mask Mask
            {
                get { return _mask; }
            }
            public Chaussee Chaussee
            {
                get
                {
                    return _chaussee;
                }
                set
                {
                    _chaussee = value;
                }
            }

            /// <summary>
            /// With a null mask both fields stay null. The chaussee is cloned against the cloned
            /// mask, not the original. Exceptions are swallowed, which can leave either field null.
            /// </summary>
            public Config(CT_Mask aMask, Chaussee aChaussee)
            {
                try
                {
                    if (aMask != null)
                    {
                        _mask = aMask.GetClone();
                        if (aChaussee != null)
                        {
                            _chaussee = aChaussee.GetClone(_mask);
                        }
                    }
                }
                catch
                {

                }
            }

            /// <summary>
            /// Passing the current fields through the constructor clones the mask and chaussee
            /// again, so the copy shares no objects with this one.
            /// </summary>
            public Config GetClone()
            {
                return new Config(_mask, _chaussee);
            }
        }

    }
}
