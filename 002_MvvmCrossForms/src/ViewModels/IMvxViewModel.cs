namespace MvvmCross.ViewModels
{
    /// <summary>
    /// A view model that an MvvmCross view binds to.
    /// </summary>
    public interface IMvxViewModel
    {
    }
}
