/*
 * Describes an application by URL, logos, client id and display names, with every string
 * defaulting to empty rather than null.
 */
namespace DorneRix.Models
{
    /// <summary>
    /// <inheritdoc cref="IdsApplication"/>
    /// </summary>
    public class IdsApplicationDto
    {
        public long Id { get; set; }

        public string Url { get; set; } = "";


        public string Logo { get; set; } = "";

        public string LogoAlt { get; set; } = "";

        public string ClientId { get; set; } = "";

        public string DisplayName { get; set; } = "";

        /// <summary>
        /// Tags the text as JSON for editor tooling only.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.StringSyntax(System.Diagnostics.CodeAnalysis.StringSyntaxAttribute.Json)]
        public string DisplayNames { get; set; } = "";
    }
}
