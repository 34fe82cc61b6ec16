/*
 * Carries one string, given at construction and read back through Texto, as event data.
 */
using System;

namespace ConfiguradorLinha2000
{
	public class TextEventArgs : EventArgs
	{
		private String texto;

		public TextEventArgs(String texto)
		{
			this.texto = texto;
		}

		public String Texto
		{
			get
			{
				return this.texto;
			}
		}
	}
}
