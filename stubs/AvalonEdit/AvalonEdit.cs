// Compile-only stand-in for the WPF text editor AvalonEdit, which no registry here serves. WPF does
// not run under Mono, so the editors of the selection and upload dialogs are never shown here: this
// holds only the members the code calls, keeping the text and the chosen highlighting.
using System.Collections.Generic;
using System.Xml;
using ICSharpCode.AvalonEdit.Highlighting;

namespace ICSharpCode.AvalonEdit
{
    public class TextEditorOptions
    {
        public bool CutCopyWholeLine { get; set; }
        public bool EnableEmailHyperlinks { get; set; } = true;
        public bool EnableHyperlinks { get; set; } = true;
    }

    public class TextEditor : System.Windows.Controls.Control
    {
        public string Text { get; set; } = "";
        public bool IsReadOnly { get; set; }
        public bool ShowLineNumbers { get; set; }
        public bool WordWrap { get; set; }
        public IHighlightingDefinition SyntaxHighlighting { get; set; }
        public TextEditorOptions Options { get; } = new TextEditorOptions();
    }
}

namespace ICSharpCode.AvalonEdit.Highlighting
{
    public interface IHighlightingDefinition { }

    public class HighlightingManager
    {
        private readonly Dictionary<string, IHighlightingDefinition> byExtension = new Dictionary<string, IHighlightingDefinition>();

        public static HighlightingManager Instance { get; } = new HighlightingManager();

        public void RegisterHighlighting(string name, string[] extensions, IHighlightingDefinition definition)
        {
            foreach (var e in extensions ?? new string[0]) byExtension[e.ToLowerInvariant()] = definition;
        }

        public IHighlightingDefinition GetDefinitionByExtension(string extension) { IHighlightingDefinition d; return byExtension.TryGetValue(extension.ToLowerInvariant(), out d) ? d : null; }
    }
}

namespace ICSharpCode.AvalonEdit.Highlighting.Xshd
{
    public static class HighlightingLoader
    {
        private class Definition : IHighlightingDefinition { }

        /// <summary>An XSHD syntax definition; nothing draws it here.</summary>
        public static IHighlightingDefinition Load(XmlReader reader, HighlightingManager resolver) => new Definition();
    }
}
