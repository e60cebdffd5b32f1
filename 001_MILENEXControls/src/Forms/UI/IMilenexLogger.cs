using System;

namespace MILENEX.Controls.Forms.UI
{
    /// <summary>
    /// Receives the errors the library catches; the app hands one in through
    /// <see cref="MilenexControlsOptions.Logger"/>.
    /// </summary>
    public interface IMilenexLogger
    {
        void Error(string message);

        void Error(Exception exception);

        void Error(Exception exception, string message);
    }
}
