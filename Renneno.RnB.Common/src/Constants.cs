/*
 * Gathers shared compile-time values: the brace characters, the empty and default data file names,
 * default rates, a regex and separator for formula text, and a database code for a never-ending
 * phase.
 */
namespace Renneno.RnB.Common
{
    /// <summary>
    /// Constanten...
    /// </summary>
    public class Constants
    {
        public const string POSTSTARTBRACKET = "{";
        public const string POSTENDBRACKET = "}";

        public const string HELPURL = @"http://helpdesk.example/rnb/index.asp?CallId=1";
        public const string UPDATECHECKURL = @"http://helpdesk.example/rnb/index.asp?CallId=50";

        public const string EMPTY_RAMINGEN_FILE = "File_Ramingen_Empty.rnbR";
        public const string EMPTY_KENTALLEN_FILE = "File_Kentallen_Empty.rnbK";

        public const string DEFAULT_RAMINGEN_FILE = "File_Ramingen_Default.rnbR";
        public const string DEFAULT_KENTALLEN_FILE = "File_Kentallen_Default.rnbK";

        public const int ONEINDIGwaarde = 500;
        public const string ONEINDIGsymbool = "∞"; // &#x221e 

        public const float constHALFJAAR = 0.5f;
        public const string THREEDOTS = "...";

        public const int INFLATIE_VERPLICHTJAAR = 1980;

        /// <summary>
        /// Given as fractions, not percentages; as floats, 0.02f widened to double becomes about
        /// 0.0199999996.
        /// </summary>
        public const float INFLATIEDEFAULT = 0.02f;
        public const float RENTEDEFAULT = 0.05f;

        public const string BASISKENTALLENLIJST_IPO2008_v1 = "7443f050-b8fc-4158-9921-3aed6a09b9de";

        /// <summary>
        /// Finds brace groups with no braces inside, e.g. "{a}~{b}" yields "{a}" and "{b}", while
        /// "{a{b}}" yields only "{b}".
        /// </summary>
        public const string AGGREGATIEFORMULE_REGEX = @"{[^{}]*}"; // {} met alles ertussen
        public const char SEPARATOR = '~'; // scheidingsteken tussen kentallen
        public const int EEUWIGDURENDE_FASE = -1; // Database waarde voor een eeuwigdurende fase, gecodeerd als -1
    }

    
}
