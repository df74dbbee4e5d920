/*
 * A form with designer-built controls and no behaviour of its own.
 */
using System;
using System.Windows.Forms;

namespace SydaLia
{
    public partial class FormUpdate : Form
    {
        public FormUpdate()
        {
            InitializeComponent();
        }
    }
}
