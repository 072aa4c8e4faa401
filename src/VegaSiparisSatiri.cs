namespace brateRia
{
    /// <summary>
    /// One line of a waiting order, as the server returns it.
    /// </summary>
    public class VegaSiparisSatiri
    {
        public string SiparisNo { get; set; }
        public string Barkod { get; set; }
        public int Miktar { get; set; }
    }
}
