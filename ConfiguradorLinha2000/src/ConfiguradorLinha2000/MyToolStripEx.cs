using System;
using Syncfusion.Windows.Forms.Tools;
using System.Windows.Forms;

namespace ConfiguradorLinha2000
{
    class MyToolStripEx : ToolStripEx
    {
        /// <summary>
        /// Override no evento de desenho na tela para evitar o erro do componente toolstripex
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
           try
           {
               base.OnPaint(e);
           }
           catch (Exception ex)
           {
               Logging.Log.EscreverAviso("Warning 0002: Erro ao desenhar a barra de status \n " + ex.Message); 
           }
        }
    }
    
}
