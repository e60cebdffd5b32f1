/*
 * Splits the markdown around each link the regex finds, keeps the text between links as plain
 * spans and turns each link into a tappable span, then shows all pieces as the label's
 * FormattedText.
 */
using System;
using System.Text.RegularExpressions;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Controls.Labels
{
    /// <summary>
    /// Shows a message whose markdown links, written [text](url), appear as their underlined text;
    /// tapping one opens its url.
    /// </summary>
    public class MilenexMarkdownLabel : Label
    {
        /// <summary>
        /// Group 1 is the link text, with no ], and group 2 the url, with no whitespace or ); a url
        /// with a space never matches and stays plain text.
        /// </summary>
        private static readonly Regex LinkRegex = new Regex(@"\[([^\]]*)\]\(([^\s\)]*)\)");

        public MilenexMarkdownLabel(string markdown)
        {
            FontFamily = MilenexFonts.RegularFont;
            HorizontalTextAlignment = TextAlignment.Center;

            var formattedString = new FormattedString();
            var position = 0;

            // For "Tap [here](u) now" this gives the spans "Tap ", the link "here" and " now";
            // empty markdown gives no spans at all.
            foreach (Match link in LinkRegex.Matches(markdown))
            {
                // Skipped when a link starts exactly at position, so no empty span is added.
                if (link.Index > position)
                    formattedString.Spans.Add(new Span { Text = markdown.Substring(position, link.Index - position) });

                formattedString.Spans.Add(CreateLinkSpan(link.Groups[1].Value, link.Groups[2].Value));
                position = link.Index + link.Length;
            }

            if (position < markdown.Length)
                formattedString.Spans.Add(new Span { Text = markdown.Substring(position) });

            FormattedText = formattedString;
        }

        private static Span CreateLinkSpan(string text, string url)
        {
            var span = new Span
            {
                Text = text,
                TextColor = MilenexConstants.MilenexMainColor,
                TextDecorations = TextDecorations.Underline
            };

            span.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(async () =>
                {
                    // A url that is no valid Uri or cannot be opened is ignored.
                    try
                    {
                        await Launcher.OpenAsync(new Uri(url));
                    }
                    catch (Exception) { }
                })
            });

            return span;
        }
    }
}
