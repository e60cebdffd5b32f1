// An example of the libraries in use. It plays an Android app's part on the stand-ins in stubs/:
// it starts the library as an activity does, asks the app-support service for the status of an app
// version and shows the answer in an alert. The person's tap comes from the command line.
//
//   VELNEFEN_ACCESS_TOKEN=<token> dotnet run --project example -- <server address> <app version> <button|background>
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using MILENEX.Controls.Droid;
using MILENEX.Controls.Forms.UI;
using MILENEX.Controls.Forms.UI.Dialogs;
using Rg.Plugins.Popup.Services;
using Velnefen.Api.Api;
using Velnefen.Api.Client;
using Xamarin.Forms;

if (args.Length < 3)
{
    Console.WriteLine("usage: <server address> <app version> <button|background>");
    return 2;
}

var activity = new Activity();
var bundle = new Bundle();
Forms.Init(activity, bundle);
MilenexControls.Init(activity, bundle, new MilenexControlsOptions { Logger = new ConsoleLogger() }, activity);
Application.Current = new Application { MainPage = new ContentPage() };

string message;
try
{
    var configuration = new Configuration { BasePath = args[0], AccessToken = Environment.GetEnvironmentVariable("VELNEFEN_ACCESS_TOKEN") };
    var info = await new AppSupportApi(configuration).GetAppInfoAsync(args[1]);
    message = $"Version {args[1]}: {info.Status}";
}
catch (ApiException e)
{
    Console.WriteLine(e.Message);
    return 1;
}

var dialog = new MilenexDialogService().ShowAlertDialogAsync("App version", message);

// The person's tap, made through the dialog itself: its button, or the backdrop around it.
var popup = PopupNavigation.Instance.PopupStack.Last();
if (args[2] == "background")
{
    await popup.SendBackgroundClick();
}
else
{
    Descendants(popup).OfType<Button>().First().SendClicked();
}

var result = await dialog;
var labels = Descendants(popup).OfType<Label>().Select(label => label.Text).ToList();
Console.WriteLine($"title: {labels[0]}");
Console.WriteLine($"message: {labels[1]}");
Console.WriteLine($"result: {result}");
return 0;

static System.Collections.Generic.IEnumerable<Element> Descendants(Element element) =>
    ((IElementController)element).LogicalChildren.SelectMany(child => Descendants(child).Prepend(child));

/// <summary>
/// Prints the errors the library reports.
/// </summary>
internal sealed class ConsoleLogger : IMilenexLogger
{
    public void Error(string message) => Console.WriteLine($"error: {message}");

    public void Error(Exception exception) => Console.WriteLine($"error: {exception}");

    public void Error(Exception exception, string message) => Console.WriteLine($"error: {message}: {exception}");
}
