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
    public interface IHighlightingDefinition
    {
        string Name { get; }
    }

    public interface IHighlightingDefinitionReferenceResolver
    {
        IHighlightingDefinition GetDefinition(string name);
    }

    public class HighlightingManager : IHighlightingDefinitionReferenceResolver
    {
        private readonly Dictionary<string, IHighlightingDefinition> byName = new Dictionary<string, IHighlightingDefinition>();
        private readonly Dictionary<string, IHighlightingDefinition> byExtension = new Dictionary<string, IHighlightingDefinition>();

        public static HighlightingManager Instance { get; } = new HighlightingManager();

        public void RegisterHighlighting(string name, string[] extensions, IHighlightingDefinition definition)
        {
            byName[name] = definition;
            foreach (var e in extensions ?? new string[0]) byExtension[e.ToLowerInvariant()] = definition;
        }

        public IHighlightingDefinition GetDefinition(string name) { IHighlightingDefinition d; return byName.TryGetValue(name, out d) ? d : null; }
        public IHighlightingDefinition GetDefinitionByExtension(string extension) { IHighlightingDefinition d; return byExtension.TryGetValue(extension.ToLowerInvariant(), out d) ? d : null; }
    }
}

namespace ICSharpCode.AvalonEdit.Highlighting.Xshd
{
    public static class HighlightingLoader
    {
        private class Definition : IHighlightingDefinition { public string Name { get; set; } }

        /// <summary>Reads the name of an XSHD syntax definition.</summary>
        public static IHighlightingDefinition Load(XmlReader reader, IHighlightingDefinitionReferenceResolver resolver)
        {
            reader.MoveToContent();
            return new Definition { Name = reader.GetAttribute("name") };
        }
    }
}
