namespace NordeNix.WhosNearMe.Client.WhosNearMeLib.DataLayer
{
    public static class DataTypeLookup
    {
        /// <summary>
        /// The gender's name for a GenderID, in the order of the settings' gender list: 1 male, 2 female.
        /// </summary>
        public static string GetGender(int genderId)
        {
            switch (genderId)
            {
                case 1: return "Male";
                case 2: return "Female";
                default: return "Unknown";
            }
        }
    }
}
