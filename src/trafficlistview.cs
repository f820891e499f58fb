namespace trafficcdeutsch
{
    /// <summary>
    /// Holds one question as the question lists show it. Every property is public and settable,
    /// like answer11.
    /// </summary>
    public class trafficlistview
    {
        public string qtext { get; set; }
        public string qimg { get; set; }
        public int qnum { get; set; }
        public string qtype { get; set; }
        public int sortnum { get; set; }
        public int imgnum { get; set; }
        public int typplay { get; set; }
        /// <summary>
        /// The constructor copies each argument to its matching property one-to-one, with no
        /// checks; string arguments may be null.
        /// </summary>
        public trafficlistview
            (string Qtext, string Qimg, int Qnum, string Qtype, int Sortnum, int Imgnum, int Typplay)
        {
            qtext = Qtext;
            qimg = Qimg;
            qnum = Qnum;
            qtype = Qtype;
            sortnum = Sortnum;
            imgnum = Imgnum;
            typplay = Typplay;
        }
    }
}
