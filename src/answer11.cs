/*
 * Holds one record of ten settable properties, from id through answertrue; the constructor copies
 * each argument into the property whose name matches it apart from the case of the first letter.
 */
namespace trafficcdeutsch
{
    public class answer11
    {
        public int id { get; set; }
        public int answered { get; set; }
        public int typplay { get; set; }
        public string qtext { get; set; }
        public string qimg { get; set; }
        public int qnum { get; set; }
        public string qtype { get; set; }
        public int sortnum { get; set; }
        public int imgnum { get; set; }
        public int answertrue { get; set; }
        /// <summary>
        /// There is no parameterless constructor, so every instance must be built with all ten
        /// values in this order.
        /// </summary>
        public answer11
            (int Id, int Answered, int Typplay, string Qtext, string Qimg, int Qnum, string Qtype, int Sortnum, int Imgnum, int Answertrue)
        {
            qtext = Qtext;
            qimg = Qimg;
            qnum = Qnum;
            qtype = Qtype;
            sortnum = Sortnum;
            imgnum = Imgnum;
            id = Id;
            answered = Answered;
            typplay = Typplay;
            answertrue = Answertrue;
        }
    }
}
