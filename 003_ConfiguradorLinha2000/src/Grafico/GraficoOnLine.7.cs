using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Chart;
using ConfiguradorLinha2000;
using ConfiguradorLinha2000.Objetos;

namespace Grafico
{
    public partial class GraficoOnLine : Office2007Form
    {
        private void divisoesYTextBox_TextChanged(object sender, EventArgs e) { }
        private void maxTxt_TextChanged(object sender, EventArgs e) { }
        private void minTxt_TextChanged(object sender, EventArgs e) { }
        private void autoScaleBtn_Click(object sender, EventArgs e) { }
        private void mostraGradeChk_Click(object sender, EventArgs e) { }
        private void mostraMinorGradeChk_CheckedChanged(object sender, EventArgs e) { }
        private void gridColorAlternateBtn_Click(object sender, EventArgs e) { }
        private void estiloGraficoComboBox_SelectedIndexChanged(object sender, EventArgs e) { }
        private void formatoDataComboBox_SelectedIndexChanged(object sender, EventArgs e) { }
        private void orientacaoButton_Click(object sender, EventArgs e) { }
        private void rotacaoButton_Click(object sender, EventArgs e) { }
        private void bloqCheckBox_CheckedChanged(object sender, EventArgs e) { }
        private void circularChartBtn_Click(object sender, EventArgs e) { }
        private void aparenciaGraficoToolStrip_LauncherClick(object sender, EventArgs e) { }
        private void coresButton_Click(object sender, EventArgs e) { }
        private void corGraficoBtn_Click(object sender, EventArgs e) { }
        private void corFundoGraficoBtn_Click(object sender, EventArgs e) { }
        private void corFonteBtn_Click(object sender, EventArgs e) { }
        private void graphBackgroundImageBtn_Click(object sender, EventArgs e) { }
        private void saveGrafConfBtn_Click(object sender, EventArgs e) { }
        private void openGrafConfBtn_Click(object sender, EventArgs e) { }
        private void saveXlsBtn_Click(object sender, EventArgs e) { }
        private void saveImageBtn_Click(object sender, EventArgs e) { }
        private void saveDataSetBtn_Click(object sender, EventArgs e) { }
        private void printImageBtn_Click(object sender, EventArgs e) { }
        private void comentarioButton_Click(object sender, EventArgs e) { }
        private void grafico_DoubleClick(object sender, EventArgs e) { }
        private void grafico_MouseDown(object sender, MouseEventArgs e) { }
        private void grafico_MouseMove(object sender, MouseEventArgs e) { }
        private void grafico_MouseUp(object sender, MouseEventArgs e) { }
        private void ZoomOut_KeyPress(object sender, KeyPressEventArgs e) { }
    }
}
