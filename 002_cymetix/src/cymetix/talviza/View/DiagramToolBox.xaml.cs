using System.Windows;
using System.Windows.Controls;
using cymetix.talviza.Helpers;
using cymetix.talviza.Localization;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Diagrams.Extensions;
using Telerik.Windows.DragDrop;

namespace cymetix.talviza.View
{
    /// <summary>
    /// The blocks a project's diagram accepts on drop, in galleries by kind.
    /// </summary>
    public partial class DiagramToolBox : UserControl
    {
        public DiagramToolBox()
        {
            InitializeComponent();
            fillGalleries();
            // A drag carries the toolbox item itself, which View.Project reads on drop; the
            // toolbox's own drag data is replaced, so its handled drags are taken too.
            DragDropManager.AddDragInitializeHandler(toolbox, toolbox_DragInitialize, true);
            // A language switch raises every text; the galleries are rebuilt once, on this one.
            Translations.StaticPropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(Translations.DataSource))
                    fillGalleries();
            };
        }

        private void toolbox_DragInitialize(object sender, DragInitializeEventArgs e)
        {
            e.Data = WpfHelper.FindAncestorOrSelf<RadDiagramToolboxItem>(e.OriginalSource as DependencyObject);
        }

        private void fillGalleries()
        {
            toolbox.ItemsSource = new[]
            {
                gallery(Translations.DataSource,
                    (SvgImageKind.TextFile, Translations.TextFile),
                    (SvgImageKind.ExcelFile, Translations.Excel),
                    (SvgImageKind.SqlServerDataset, Translations.SqlServer),
                    (SvgImageKind.PostgreSqlDataset, Translations.Postgresql),
                    (SvgImageKind.OracleSqlDataset, Translations.Oracle)),
                gallery(Translations.Transformation,
                    (SvgImageKind.Transformation, Translations.TransBlock),
                    (SvgImageKind.Case, Translations.Basic),
                    (SvgImageKind.Merge, Translations.Merge),
                    (SvgImageKind.Regex, Translations.Regex),
                    (SvgImageKind.HumanName, Translations.Person),
                    (SvgImageKind.Address, Translations.Address),
                    (SvgImageKind.UsAddress, Translations.UsAddress),
                    (SvgImageKind.Nomenclator, Translations.Nomenclator)),
                gallery(Translations.Profilersuppressor,
                    (SvgImageKind.Profiler, Translations.Proffsupp)),
                gallery(Translations.Matching,
                    (SvgImageKind.Match, Translations.Match)),
            };
        }

        /// <summary>
        /// Each item's header is the name View.Project compares on drop; its shape's content is the
        /// text shown, through the toolbox's "Glyph" template.
        /// </summary>
        private static Gallery gallery(string header, params (SvgImageKind kind, string text)[] items)
        {
            var gallery = new Gallery { Header = header };
            foreach (var item in items)
                gallery.Items.Add(new GalleryItem(SvgHelpers.GetSvgName(item.kind), new RadDiagramShape { Content = item.text }, "Glyph"));
            return gallery;
        }
    }
}
