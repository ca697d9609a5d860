namespace SMARTentry_Statusmonitor.Models
{
    /// <summary>
    /// This is read as a single row. The initial migration seeds it with Id 1.
    /// </summary>
    public class Settings
    {
        public int Id { get; set; }
        public bool ShowImages { get; set; }
        public string ActivationCode { get; set; }
    }
}
