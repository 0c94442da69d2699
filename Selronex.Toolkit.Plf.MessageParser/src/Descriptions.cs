namespace Selronex.Toolkit.Plf.MessageParser
{
    using System;
    using Selronex.Toolkit.Plf.DeviceInfo;

    /// <summary>
    /// Finds device descriptions without failing when the repository could not be loaded: the
    /// messages of such devices are then read without a description.
    /// </summary>
    public static class Descriptions
    {
        /// <summary>Gets the description of a generation, or null.</summary>
        public static DeviceType Find(int generation)
        {
            try
            {
                return RepositoryData.DeviceTypes?[generation];
            }
            catch (TypeInitializationException)
            {
                return null;
            }
        }

        /// <summary>Gets a SNVT, or null.</summary>
        public static Snvt FindSnvt(int snvt)
        {
            try
            {
                return RepositoryData.Snvts?[snvt];
            }
            catch (TypeInitializationException)
            {
                return null;
            }
        }
    }
}
