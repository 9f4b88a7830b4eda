/*
 * Holds static application identity strings shared across the program: read_app_ID fills them from
 * the definitions file and the About form shows them; each stays null until it is set.
 */
namespace MeterView_XL
{
    public class MVXL_APP_ID
    {
        public MVXL_APP_ID() { }

        public static string AppName { get; set; }
        public static string CoName { get; set; }
        public static string CoAddress { get; set; }
        public static string WebSite { get; set; }
        public static string LogoFile { get; set; }
        public static string IconFile { get; set; }
        public static string BanColor { get; set; }
        public static string MeterImage { get; set; }
        public static string ModelFlag { get; set; }
        public static string AboutText { get; set; }    
    }
}
