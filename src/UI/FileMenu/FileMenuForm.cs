/*
 * Modal game menu with four stacked buttons. Saving and loading go through Game.SaveGame and
 * Game.LoadGame, using file dialogs that open in SaveFolder. After the form closes, it reports the
 * player's choice to its caller through QuitMainMenu and GameLoaded. Back and Escape only close
 * the menu. AskGameToLoad and SaveFolder are static, so they can be used without an instance of
 * this menu.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Entrepreneur.World;

namespace Entrepreneur.UI.FileMenu
{
    /// <summary>
    /// The game menu: save, load, back to the game, quit to the start screen.
    /// </summary>
    public class FileMenuForm : Form
    {
        private Button btnSave;
        private Button btnLoad;
        private Button btnBack;
        private Button btnQuit;
        /// <summary>
        /// Both flags start false and each is set only by its own button, so closing the menu any
        /// other way leaves both false.
        /// </summary>
        private bool quitMainMenu;
        private bool gameLoaded;

        public FileMenuForm()
        {
            btnSave = AddButton("Save game", 0, new EventHandler(btnSave_Click));
            btnLoad = AddButton("Load game", 1, new EventHandler(btnLoad_Click));
            btnBack = AddButton("Back to the game", 2, new EventHandler(btnBack_Click));
            btnQuit = AddButton("Quit", 3, new EventHandler(btnQuit_Click));

            // The last button ends at 12 + 3 * 40 + 32 = 164, inside the client height of 172.
            this.ClientSize = new Size(224, 4 * 40 + 12);
            // Escape acts like Back to the game.
            this.CancelButton = btnBack;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Menu";
        }

        /// <summary>
        /// The row sets the vertical slot: row 2 puts the button at y = 12 + 80 = 92.
        /// </summary>
        private Button AddButton(string text, int row, EventHandler click)
        {
            Button button = new Button();
            button.Font = new Font("Times New Roman", 12F, FontStyle.Bold);
            button.Location = new Point(12, 12 + row * 40);
            button.Size = new Size(200, 32);
            button.Text = text;
            button.Click += click;
            this.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// True when the player chose to quit the game.
        /// </summary>
        public bool QuitMainMenu
        {
            get { return quitMainMenu; }
        }

        /// <summary>
        /// True when another game has been loaded, so the game screen must show it.
        /// </summary>
        public bool GameLoaded
        {
            get { return gameLoaded; }
        }

        /// <summary>
        /// The folder of the saved games (the autosave goes there too).
        /// </summary>
        public static string SaveFolder
        {
            get
            {
                // The path is built from the executable's folder, and the folder is created if it
                // is missing, so it exists before a dialog opens in it.
                string dir = Path.Combine(Application.StartupPath, "Save");
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                return dir;
            }
        }

        void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.InitialDirectory = SaveFolder;
            dialog.Filter = "Saved games (*.sav)|*.sav";
            dialog.DefaultExt = "sav";
            // Cancelling the dialog saves nothing and leaves the menu open.
            if (dialog.ShowDialog(this) != DialogResult.OK) return;

            Game.SaveGame(dialog.FileName);
            MessageBox.Show(this, "The game has been saved.", "Save game");
            // After a save the menu closes with both flags false.
            Close();
        }

        void btnLoad_Click(object sender, EventArgs e)
        {
            // A null result means the player cancelled; the menu then stays open.
            string file = AskGameToLoad(this);
            if (file == null) return;

            Game.LoadGame(file);
            // The flag is set only after Game.LoadGame returns, so the caller knows to show the
            // loaded game.
            gameLoaded = true;
            Close();
        }

        /// <summary>
        /// Ask the player for a saved game; null if he cancels.
        /// </summary>
        public static string AskGameToLoad(IWin32Window owner)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = SaveFolder;
            dialog.Filter = "Saved games (*.sav)|*.sav";
            // Only .sav files from the save folder are offered, and the chosen path is returned
            // without its contents being checked.
            if (dialog.ShowDialog(owner) != DialogResult.OK) return null;
            return dialog.FileName;
        }

        void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        void btnQuit_Click(object sender, EventArgs e)
        {
            // The caller reads this flag after the form has closed.
            quitMainMenu = true;
            Close();
        }
    }
}
