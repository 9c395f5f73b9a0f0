/*
 * Declares the enums shared across the app: connectivity type, main page, view-pager fragment,
 * live update result, welcome score, graph toggle and generator on/off state.
 */
namespace zenroVia
{
    #region Analytics entries
    /// <summary>
    /// Its enums are nested, so other code names them as clsEnums.eX or imports the class with
    /// using static.
    /// </summary>
    public static class clsEnums
    {
        #region eConnectivityType
        public enum eConnectivityType
        {
            wifi,
            mobile,
            none
        }
        #endregion

        #region eCurrentMainPage
        public enum eCurrentMainPage
        {
            analytics,
            live,
            generatorActions,
            alerts
        }
        #endregion

        #region eCurrentFragmentInViewPager
        public enum eCurrentFragmentInViewPager
        {
            notInViewMainFrame,
            analytics,
            live,
            comingSoon1,
            comingSoon2
        }
        #endregion

        #region eGetLiveResult
        public enum eGetLiveResult
        {
            noUpdate,
            fullUpdate,
            partialUpdate
        }
        #endregion

    }
    #endregion

    #region eWelcomeScore
    /// <summary>
    /// No member here has an explicit value, so each enum numbers its members from 0 in declaration
    /// order; inserting or reordering members changes the numbers that are stored or compared.
    /// </summary>
    public enum eWelcomeScore
    {
        unknown,
        awesome,
        veryGood,
        needImprovement,
        reallyPoor
    }
    #endregion

    #region eToggleGraphs
    public enum eToggleGraphs
    {
        spent30,
        spent7,
        saved30,
        saved7
    }
    #endregion

    #region Generator section
        #region eGeneratorControl
        public enum eGeneratorControl
        {
            off,
            on
        }
#endregion

#endregion Generator section
}
