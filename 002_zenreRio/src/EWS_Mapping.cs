using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Exchange.WebServices.Data;

namespace zenreRio
{
    public partial class EWS_Mapping : Form
    {
        public string CurrentPSTFile { get; set; }
        public string OutlookMappingText { get; set; }
        public List<string> MailBoxList { get; set; }
        public ExchangeService exservices { get; set; }
        public bool changeAction { get; private set; }

        public EWS_Mapping()
        {
            InitializeComponent();
        }

        private void EWS_Mapping_Load(object sender, EventArgs e)
        {
            labelSource.Text = CurrentPSTFile;
            if (MailBoxList != null)
            {
                comboBoxMailbox.Items.AddRange(MailBoxList.ToArray());
            }
            comboBoxMailbox.Text = OutlookMappingText;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            OutlookMappingText = comboBoxMailbox.Text.Trim();
            changeAction = true;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
