namespace Vector.CANoe.Multimedia
{
    #region Using Directives

    using System;

    #endregion

    /// <summary>Handles configuration operations of multimedia controls.</summary>
    public interface IMultimediaConfigurator
    {
        /// <summary>Performs DirectX diagnosis.</summary>
        /// <param name="handle">Application window handle.</param>
        void PerformDirectXDiagnosis(IntPtr handle);

        /// <summary>Creates a new configuration.</summary>
        /// <param name="name">Window name.</param>
        /// <returns>Multimedia window configuration.</returns>
        MultimediaWindowConfig CreateNewMultimediaWindow(string name);
    }
}
