using System.Collections;

namespace ClassList
{
    /// <summary>
    /// What one screen hands the communication server about its objects that talk through the
    /// Ethernet protocols (Screen.GetDriverInformation); ScreenManager keeps the screens whose
    /// list is not empty.
    /// </summary>
    public class DriverInformation
    {
        /// <summary>
        /// The objects of the screen that use a driver; empty when there are none.
        /// </summary>
        public ArrayList ScreenObjectList = new ArrayList();
    }
}
