namespace SMARTentry_Statusmonitor.Models
{
    public class Item
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Image { get; set; }
        /// <summary>
        /// If this is left null on insert, the column default stores true, as the page test shows.
        /// </summary>
        public bool? Active { get; set; }
        public int? StatusId { get; set; }
        public Status Status { get; set; }
    }
}
