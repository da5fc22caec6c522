namespace MixLogic.LORRETORLogic
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/PaintExport.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/PaintExport.xsd", IsNullable=false)]
    public partial class ROInformation {
        
        private string repairOrderNumberField;
        
        private string vehicleIdentificationNumberField;
        
        private ROInformationLineItems[] lineItemsField;

        /// <remarks/>
        public string RepairOrderNumber {
            get {
                return this.repairOrderNumberField;
            }
            set {
                this.repairOrderNumberField = value;
            }
        }

        /// <remarks/>
        public string VehicleIdentificationNumber {
            get {
                return this.vehicleIdentificationNumberField;
            }
            set {
                this.vehicleIdentificationNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LineItems")]
        public ROInformationLineItems[] LineItems {
            get {
                return this.lineItemsField;
            }
            set {
                this.lineItemsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/PaintExport.xsd")]
    public partial class ROInformationLineItems {
        
        private string productTypeField;
        
        private string brandField;
        
        private string descriptionField;
        
        private string unitOfMeasureField;
        
        private double costField;
        
        private double priceField;
        
        private double quantityField;

        /// <remarks/>
        public string ProductType {
            get {
                return this.productTypeField;
            }
            set {
                this.productTypeField = value;
            }
        }

        /// <remarks/>
        public string Brand {
            get {
                return this.brandField;
            }
            set {
                this.brandField = value;
            }
        }

        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        public string UnitOfMeasure {
            get {
                return this.unitOfMeasureField;
            }
            set {
                this.unitOfMeasureField = value;
            }
        }

        /// <remarks/>
        public double Cost {
            get {
                return this.costField;
            }
            set {
                this.costField = value;
            }
        }

        /// <remarks/>
        public double Price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }

        /// <remarks/>
        public double Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
    }
}
