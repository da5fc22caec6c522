// Stands in for the maker's SettingsClasses library: the scale models and label styles a
// workstation can be set up with.
namespace SettingsClasses
{
    public class ScaleOption
    {
        public string ScaleOptionId { get; set; }
        public string Category { get; set; }
        public string Communications { get; set; }
        public string Description { get; set; }
        public string InterfaceClass { get; set; }
        public double MaximumWeight { get; set; }
        public string Model { get; set; }
        public string Params { get; set; }
    }

    public class LabelStyleOption
    {
        public decimal Height { get; set; }
        public decimal Width { get; set; }
        public string Information { get; set; }
        public string LabelStyle { get; set; }
        public bool Portrait { get; set; }
    }
}
