namespace NetToolkit {
    
    
    public sealed partial class StatusIndicatorView : System.Windows.Controls.UserControl {
        
        /// <summary>
        /// InitializeComponent creates the four gray indicator ellipses.
        /// </summary>
        public StatusIndicatorView() {
            InitializeComponent();
        }
    }
}


namespace NetToolkit {
    
    
    public sealed class MainApplication : System.Windows.Application {
        
        public MainApplication() {
        }

        [System.STAThread]
        public static void Main() {
            new MainApplication().Run(new MainWindow());
        }
    }
}

namespace NetToolkit {
    
    
    public sealed partial class RichTextDocumentView : System.Windows.Controls.UserControl {
        
        public RichTextDocumentView() {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the empty document's selection with the RTF read from the stream's current
        /// position; an empty or non-RTF stream makes Load throw, leaving no view.
        /// </summary>
        public RichTextDocumentView(string label, System.IO.MemoryStream memorystream) {
            InitializeComponent();
            RtfContentBox.Selection.Load(memorystream, System.Windows.DataFormats.Rtf);
            TitleLabel.Content = label;
        }
    }
}

namespace NetToolkit {
    
    
    public sealed partial class InputDialog : System.Windows.Controls.UserControl {
        
        public event System.EventHandler OkClicked;
        
        public event System.EventHandler CancelClicked;
        
        public InputDialog(string question, string title) {
            InitializeComponent();
            QuestionText.Text = question;
            TitleText.Text = title;
        }
        
        public string InputText {
            get { return InputBox.Text; }
        }
        
        private void OkButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            OkClicked?.Invoke(this, System.EventArgs.Empty);
        }
        
        private void CancelButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            CancelClicked?.Invoke(this, System.EventArgs.Empty);
        }
    }
}
