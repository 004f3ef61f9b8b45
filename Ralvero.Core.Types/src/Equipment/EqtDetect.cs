/*
 * Holds one detected computer's IP, name, product code, type and model, and raises
 * PropertyChanged, using the PROP_ constant names, when a property setter runs. The XML
 * constructor and ToXmlNode read and write these values as attributes of a ComputerFiles element.
 * GetClone copies an instance by writing it to XML and reading it back. The New flag and any event
 * subscribers are therefore not carried over to the copy.
 */
using System;
using System.Xml;
using System.ComponentModel;
using Ralvero.Core.Types;
using Ralvero.Core.Syst;
using static Ralvero.Core.Syst.xml;

namespace Ralvero.Core.Types.Equipment
{
    public class EqtDetect : INotifyPropertyChanged
    {
        public const string CFG_NODE_COMPUTER = "ComputerFiles";
        private const string CFG_ATTR_IP = "IP";
        private const string CFG_ATTR_COMPUTERNAME = "ComputerName";
        private const string CFG_ATTR_PRODUCT_CODE = "ProductCode";
        private const string CFG_ATTR_TYPE = "Type";
        private const string CFG_ATTR_MODEL = "Model";

        #region INotifyPropertyChanged

        /// <summary>
        /// Fired when a property of the object changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Fire event to notify elements that a property of the object has changed.
        /// </summary>
        /// <param name="name"></param>
        private void NotifyPropertyChanged(string name)
        {
            // With no subscribers, nothing is raised.
            if (PropertyChanged != null)
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(name));
        }
        #endregion

        public const string PROP_New = "New";
        public bool New
        {
            get 
            {
                return _new;
            }
            // The setters raise the event on every assignment, even when the value has not
            // changed.
            set
            {
                _new = value;
                NotifyPropertyChanged(PROP_New);
            }
        }

        public const string PROP_Ip  = "Ip";
        public string Ip
        {           
            get 
            {
                return _ip;
            }
            set 
            {
                _ip = value;                
                NotifyPropertyChanged(PROP_Ip);
            }
        }

        public const string PROP_ComputerName = "ComputerName";
        public string ComputerName
        {
            get
            {
                return _computerName;
            }
            set
            {
                _computerName = value;
                NotifyPropertyChanged(PROP_ComputerName);
            }
        }

        /// <summary>
        /// Derived data with no setter of its own. It is rebuilt from the code in the ProductCode
        /// setter and the XML constructor, and stays null in a default-constructed instance.
        /// </summary>
        private ProductTypeAndVersion _product;
        [DisplayName("Product")]
        public ProductTypeAndVersion Product
        {
            get 
            { 
                return _product;
            }
        }

        public const string PROP_ProductCode = "ProductCode";
        [DisplayName("ProductCode")]
        public string ProductCode
        {
            get
            {
                return _productCode;
            }
            set
            {
                // The product is computed before anything is stored. If FromProductCode throws,
                // both fields keep their old values and no event is raised. Only ProductCode is
                // announced, so listeners watching Product must react to that name.
                _product = ProductTypeAndVersion.FromProductCode(value);
                _productCode = value;
                NotifyPropertyChanged(PROP_ProductCode);
            }
        }

        public const string PROP_Type = "Type";
        [DisplayName("Type")]
        public EqtType Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
                NotifyPropertyChanged(PROP_Type);
            }
        }

        public const string PROP_Model = "Model";
        [DisplayName("Model")]
        public EqtModel Model
        {
            get
            {
                return _model;
            }
            set
            {
                _model = value;
                NotifyPropertyChanged(PROP_Model);
            }
        }

        /// <summary>
        /// Not read from or written to XML, so every instance built from XML, including every
        /// clone, starts as true.
        /// </summary>
        private bool _new = true;
        private string _ip = "0.0.0.0";
        private string _computerName = "";
        private string _productCode = "";
        private EqtType _type = EqtType.UNKNOWN();
        private EqtModel _model = EqtModel.UNKNOWN();

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public EqtDetect()
        {
        }

        /// <summary>
        /// Constructeur depuis XML.
        /// </summary>
        /// <param name="computerNode">Noeud XML.</param>
        public EqtDetect(XmlNode computerNode)
        {
            // Backing fields are set directly, so building from XML raises no PropertyChanged
            // events. Each attribute is read on its own, and a failure keeps the default for that
            // field.
            try
            {
                _ip = XML_ATTR_Get(computerNode, CFG_ATTR_IP);
            }
            catch { }
            try
            {
                _computerName = XML_ATTR_Get(computerNode, CFG_ATTR_COMPUTERNAME);
            }
            catch { }
            try
            {
                // The code is stored before the product is computed. If FromProductCode throws,
                // _productCode keeps the read value while _product stays null.
                _productCode = XML_ATTR_Get(computerNode, CFG_ATTR_PRODUCT_CODE);
                _product = ProductTypeAndVersion.FromProductCode(_productCode);
            }
            catch { }
            try
            {
                _type = new EqtType(XML_ATTR_Get(computerNode, CFG_ATTR_TYPE));
            }
            catch { }
            try
            {
                _model = new EqtModel(XML_ATTR_Get(computerNode, CFG_ATTR_MODEL));
            }
            catch { }
        }

        #region Method(s) public :
        /// <summary>
        /// Génère un noeud Xml décrivant l'équipement.
        /// </summary>
        /// <param name="xmlDoc">Document de référence pour la génération du noeud Xml.</param>
        /// <returns>Noeud Xml décrivant l'équipement.</returns>
        public XmlNode ToXmlNode(XmlDocument xmlDoc)
        {
            // Unlike the constructor, nothing here is wrapped in a try, so a failure while
            // building any attribute is passed on to the caller.
            XmlNode computerNode = XML_NODE_Create(xmlDoc, CFG_NODE_COMPUTER);

            XML_NODE_AppendAttribute(computerNode, XML_ATTR_Create(xmlDoc, CFG_ATTR_IP, _ip));
            XML_NODE_AppendAttribute(computerNode, XML_ATTR_Create(xmlDoc, CFG_ATTR_COMPUTERNAME, _computerName));
            XML_NODE_AppendAttribute(computerNode, XML_ATTR_Create(xmlDoc, CFG_ATTR_PRODUCT_CODE, _productCode));
            XML_NODE_AppendAttribute(computerNode, XML_ATTR_Create(xmlDoc, CFG_ATTR_TYPE, _type));
            XML_NODE_AppendAttribute(computerNode, XML_ATTR_Create(xmlDoc, CFG_ATTR_MODEL, _model));
            
            return computerNode;
        }
        
        /// <summary>
        /// Geenere un clone de l'objet courrant (EqtDetect)
        /// </summary>
        /// <returns>Objet clone</returns>
        public EqtDetect GetClone()
        {
            // A throwaway document is used only as the owner for the temporary node. The copy gets
            // fresh Type and Model objects built from their serialized values.
            XmlDocument doc = new XmlDocument();
            return new EqtDetect(this.ToXmlNode(doc));
        }
        #endregion
    }
}
