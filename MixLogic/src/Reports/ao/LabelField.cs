/*
 * Describes one field on a printed label: its page, position and size, font and text styling,
 * colors, and several text members. All values live in a private Properties instance, one per
 * LabelField, and each public property reads or writes the matching member. Defaults are zero,
 * false, empty strings and a null LabelHeader, so an unset text property reads as an empty string
 * rather than null.
 */
using System;

namespace MixLogic.Reports.ao
{
    class LabelField
    {
        /// <summary>
        /// Strings start as String.Empty. A null appears only if a caller assigns one through a
        /// setter.
        /// </summary>
        private class Properties
        {
	        public int DatabaseId = 0;
            public LabelHeader LabelHeader = null;
            public string FieldIdentifier = String.Empty;
            public int PageNumber = 0;
            public decimal XInches = 0;
            public decimal YInches = 0;
            public decimal WidthInches = 0;
            public decimal HeightInches = 0;
            public decimal FontSize = 0;
            public string FontName = String.Empty;
	        public decimal LineHeight = 0;
	        public bool WrapText = false;
	        public string Justification = String.Empty;
	        public string BackgroundColor = String.Empty;
	        public string TextColor = String.Empty;
	        public bool Bold = false;
	        public bool Underline = false;
	        public string ExampleText = String.Empty;
            public string ReferenceCode = String.Empty;
            public string StaticText = String.Empty;
            public string DataField = String.Empty;
	        public string Name = String.Empty;
        }

        /// <summary>
        /// The field initializer runs for every new LabelField, so no two instances share a
        /// Properties object or its values.
        /// </summary>
        private Properties Property = new Properties();	

        /// <summary>
        /// DatabaseId stays 0 until a caller assigns it.
        /// </summary>
        public int DatabaseId { get { return Property.DatabaseId; } set { Property.DatabaseId = value; } }
        public string Name { get { return Property.Name; } set { Property.Name = value; } }
        /// <summary>
        /// Setting LabelHeader does not add this field to that header's LabelFields list. The two
        /// links have to be kept in step separately.
        /// </summary>
        public LabelHeader LabelHeader { get { return Property.LabelHeader; } set { Property.LabelHeader = value; } }
        public string FieldIdentifier { get { return Property.FieldIdentifier; } set { Property.FieldIdentifier = value; } }
        public int PageNumber { get { return Property.PageNumber; } set { Property.PageNumber = value; } }
        public decimal XInches { get { return Property.XInches; } set { Property.XInches = value; } }
        public decimal YInches { get { return Property.YInches; } set { Property.YInches = value; } }
        public decimal WidthInches { get { return Property.WidthInches; } set { Property.WidthInches = value; } }
        public decimal HeightInches { get { return Property.HeightInches; } set { Property.HeightInches = value; } }
        public decimal FontSize { get { return Property.FontSize; } set { Property.FontSize = value; } }
        public string FontName { get { return Property.FontName; } set { Property.FontName = value; } }
        public decimal LineHeight { get { return Property.LineHeight; } set { Property.LineHeight = value; } }
        public bool WrapText { get { return Property.WrapText; } set { Property.WrapText = value; } }
        public string Justification { get { return Property.Justification; } set { Property.Justification = value; } }
        public string BackgroundColor { get { return Property.BackgroundColor; } set { Property.BackgroundColor = value; } }
        public string TextColor { get { return Property.TextColor; } set { Property.TextColor = value; } }
        public bool Bold { get { return Property.Bold; } set { Property.Bold = value; } }
        public bool Underline { get { return Property.Underline; } set { Property.Underline = value; } }
        public string ExampleText { get { return Property.ExampleText; } set { Property.ExampleText = value; } }
        public string ReferenceCode { get { return Property.ReferenceCode; } set { Property.ReferenceCode = value; } }
        public string StaticText { get { return Property.StaticText; } set { Property.StaticText = value; } }
        public string DataField { get { return Property.DataField; } set { Property.DataField = value; } }
    }
}
