namespace SMARTentry_Statusmonitor.Models
{
    public class Status
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        /// <summary>
        /// This is written into a CSS color style, e.g. "green" renders as "color: green".
        /// </summary>
        public string Color { get; set; }
        public string IconClass { get; set; }
    }
}
