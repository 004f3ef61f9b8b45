/*
 * Represents one of a fixed set of PDF model kinds as a reference type that compares by value.
 * Instances come only from the static factories, GetCollection or subclasses, because the
 * constructor is protected. Each instance wraps a single enum value, and ==, !=, Equals and
 * GetHashCode compare or hash that value alone. The last enum member is a count sentinel, not a
 * real kind.
 */
using System;
using System.Collections.Generic;
using Ralvero.Core.Types.Syst.Base;

namespace Ralvero.Core.Types.Syst.Base
{
    public class PdfModel
    {
        /// <summary>
        /// PDFMODEL_TYPE_COUNT must stay last: the loop bound in GetCollection and the empty result
        /// of ToString both depend on it.
        /// </summary>
        protected enum PDFMODEL_TYPE { VehicleDefault, IncidentDefault, IncidentTemplate1, IncidentTemplate2, PDFMODEL_TYPE_COUNT }
        private PDFMODEL_TYPE _modelType;

        public static List<PdfModel> GetCollection()
        {
            List<PdfModel> list = new List<PdfModel>();
            // Yields one instance per real kind in declaration order, four with the current enum;
            // the strict less-than leaves out the sentinel.
            for (PDFMODEL_TYPE type = PDFMODEL_TYPE.VehicleDefault; type < PDFMODEL_TYPE.PDFMODEL_TYPE_COUNT; ++type)
            {
                list.Add(new PdfModel(type));
            }
            return list;
        }

        protected PdfModel(PDFMODEL_TYPE eType)
        {
            _modelType = eType;
        }

        /// <summary>
        /// Factory methods
        /// </summary>
        public static PdfModel VEHICLEDEFAULT()
        {
            return new PdfModel(PDFMODEL_TYPE.VehicleDefault);
        }
        public static PdfModel INCIDENTDEFAULT()
        {
            return new PdfModel(PDFMODEL_TYPE.IncidentDefault);
        }
        public static PdfModel INCIDENTTEMPLATE1()
        {
            return new PdfModel(PDFMODEL_TYPE.IncidentTemplate1);
        }
        public static PdfModel INCIDENTTEMPLATE2()
        {
            return new PdfModel(PDFMODEL_TYPE.IncidentTemplate2);
        }
        /// <summary>
        /// Produces the sentinel value, whose ToString gives an empty string.
        /// </summary>
        public static PdfModel COUNT() { return new PdfModel(PDFMODEL_TYPE.PDFMODEL_TYPE_COUNT); }

        /// <summary>
        /// Define EQUALITY operator
        /// </summary>
        public static bool operator ==(PdfModel a, PdfModel b)
        {
            // Casting to object makes these null tests compare references, so they do not call
            // this operator again.
            if ((object)a != null && (object)b == null) return false;
            if ((object)a == null && (object)b != null) return false;
            if ((object)a == null && (object)b == null) return true;
            return a._modelType == b._modelType;
        }
        /// <summary>
        /// Define INEQUALITY operator
        /// </summary>
        public static bool operator !=(PdfModel a, PdfModel b)
        {
            if ((object)a != null && (object)b == null) return true;
            if ((object)a == null && (object)b != null) return true;
            if ((object)a == null && (object)b == null) return false;
            return !(a._modelType == b._modelType);
        }

        /// <summary>
        /// Override to allow equality comparison against objects
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                // A DBNull argument returns false; any other argument that is not a PdfModel makes
                // the cast throw, and the catch returns false.
                if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
                    return false;

                return _modelType == ((PdfModel)obj)._modelType;
            }
            catch { return false; }
        }

        /// <summary>
        /// to remove warning : The 'Object.Equals(object o)' method was overridden but 'Object.GetHashCode()' was not. 
        /// These methods should be overridden in pairs.
        /// </summary>
        public override int GetHashCode()
        {
            return _modelType.GetHashCode();
        }

        /// <summary>
        /// return string description of PDFMODEL_TYPE
        /// </summary>
        public override string ToString()
        {
            if (_modelType == PDFMODEL_TYPE.PDFMODEL_TYPE_COUNT) return "";
            return _modelType.ToString();
        }
    }
}
