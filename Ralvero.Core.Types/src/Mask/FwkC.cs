//lang:CT

namespace Ralvero.Core.Types.Mask
{
    public class FwkC
    {
        #region Members
        /// <summary>
        /// These numbers differ from Direction.DIRECTION, for example APPROCHE_INVERSE is 2 while
        /// APPROACHING_INVERTED is 3, so conversions go through the explicit switches below, never
        /// an integer cast.
        /// </summary>
        public enum CT_SENS_CIRCULATION
        {
            APPROCHE = 0,
            ELOIGNEMENT = 1,
            APPROCHE_INVERSE = 2,
            ELOIGNEMENT_INVERSE = 3,
            GAUCHEDROITE = 4,
            DROITEGAUCHE = 5,

            CT_SENS_CIRCULATION_COUNT = 6,
        }
        #endregion

        #region convertion method
        /// <summary>
        /// direction must not be null. Only the four approaching and outgoing values map; Nominal,
        /// Inverse, NA and DIRECTION_COUNT become CT_SENS_CIRCULATION_COUNT.
        /// </summary>
        public static CT_SENS_CIRCULATION SensCirculationFromDirection( Direction direction )
        {
            switch( direction._direction )
            {
                case Direction.DIRECTION.APPROACHING:
                    return CT_SENS_CIRCULATION.APPROCHE;

                case Direction.DIRECTION.APPROACHING_INVERTED:
                    return CT_SENS_CIRCULATION.APPROCHE_INVERSE;

                case Direction.DIRECTION.OUTGOING:
                    return CT_SENS_CIRCULATION.ELOIGNEMENT;

                case Direction.DIRECTION.OUTGOING_INVERTED:
                    return CT_SENS_CIRCULATION.ELOIGNEMENT_INVERSE;

                default:
                    return CT_SENS_CIRCULATION.CT_SENS_CIRCULATION_COUNT;
            }
        }


        /// <summary>
        /// GAUCHEDROITE, DROITEGAUCHE and CT_SENS_CIRCULATION_COUNT become NA, so a Nominal
        /// direction converted there and back ends as NA.
        /// </summary>
        public static Direction DirectionFromSensCirculation( CT_SENS_CIRCULATION sens )
        {
            switch( sens )
            {
                case CT_SENS_CIRCULATION.APPROCHE:
                    return Direction.APPROACHING();

                case CT_SENS_CIRCULATION.APPROCHE_INVERSE:
                    return Direction.APPROACHING_INVERTED();

                case CT_SENS_CIRCULATION.ELOIGNEMENT:
                    return Direction.OUTGOING();

                case CT_SENS_CIRCULATION.ELOIGNEMENT_INVERSE:
                    return Direction.OUTGOING_INVERTED();
                
                default:
                    return Direction.NA();
            }
        }
        #endregion
    }

}
