using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace vsoftware_comman_api
{
    public partial class FolderMappingReplace : Form
    {
        /// <summary>
        /// Must be non-null before Load, which merges file entries into it. It is replaced by the
        /// grid rows only after a successful save.
        /// </summary>
        public List<MappingFolderReplace> _mappingFolders { get; set; }
        public string MappingPath { get; set; }

        public FolderMappingReplace()
        {
            InitializeComponent();
        }

        // MappingPath (FolderMapping.ini) holds one "source=destination" line per folder
        private void FolderMappingReplace_Load(object sender, EventArgs e)
        {
            try
            {
                if (File.Exists(MappingPath))
                {
                    foreach (string line in File.ReadAllLines(MappingPath))
                    {
                        int split = line.IndexOf('=');
                        // Skips lines with no "=" or with an empty source. Only the first "="
                        // splits, so "A=B=C" maps "A" to "B=C".
                        if (split <= 0)
                        {
                            continue;
                        }
                        string source = line.Substring(0, split);
                        // A later line for the same source overwrites the earlier destination. The
                        // match is case-sensitive.
                        MappingFolderReplace map = _mappingFolders.Find(m => m.source_folder == source);
                        if (map == null)
                        {
                            map = new MappingFolderReplace();
                            map.source_folder = source;
                            _mappingFolders.Add(map);
                        }
                        map.destination_folder = line.Substring(split + 1);
                    }
                }
            }
            catch (Exception ex)
            {
                // After a read error, the grid still shows what _mappingFolders held.
                MessageBox.Show(ex.Message);
            }
            foreach (MappingFolderReplace map in _mappingFolders)
            {
                dataGridViewMapping.Rows.Add(map.source_folder, map.destination_folder);
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            List<MappingFolderReplace> mappings = new List<MappingFolderReplace>();
            List<string> lines = new List<string>();
            foreach (DataGridViewRow row in dataGridViewMapping.Rows)
            {
                string source = Convert.ToString(row.Cells[0].Value);
                // Rows with an empty source are dropped; an empty destination is kept.
                if (row.IsNewRow || source == "")
                {
                    continue;
                }
                MappingFolderReplace map = new MappingFolderReplace();
                map.source_folder = source;
                map.destination_folder = Convert.ToString(row.Cells[1].Value);
                mappings.Add(map);
                lines.Add(source + "=" + map.destination_folder);
            }
            try
            {
                // Rewrites the whole file. If writing fails, _mappingFolders keeps its old list
                // and the form stays open.
                File.WriteAllLines(MappingPath, lines);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            _mappingFolders = mappings;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
