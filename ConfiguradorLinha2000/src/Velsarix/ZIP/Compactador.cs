/*
 * Compresses or decompresses one file with GZip. The dialog methods ask for a source file and then
 * a destination, and pass both paths to the file-to-file methods only when both dialogs return OK,
 * so cancelling either one writes nothing.
 */
namespace Velsarix.ZIP {
	using System.IO;
	using System.Windows.Forms;
	using System.IO.Compression;

	public static class Compactador {

		#region Metodos Publicos
		public static void Compactar() {

			OpenFileDialog caixaAbrir = new OpenFileDialog();
			if(caixaAbrir.ShowDialog() == DialogResult.OK) {

				// Caixa de dialogo de selecao da pasta de trabalho
				SaveFileDialog caixaGravar = new SaveFileDialog();
				if(caixaGravar.ShowDialog() == DialogResult.OK) {
					CompressToFile(caixaAbrir.FileName, caixaGravar.FileName);
				}
			}
		}

		public static void DesCompactar() {

			OpenFileDialog caixaAbrir = new OpenFileDialog();
			if(caixaAbrir.ShowDialog() == DialogResult.OK) {

				// Caixa de dialogo de selecao da pasta de trabalho
				SaveFileDialog caixaGravar = new SaveFileDialog();
				if(caixaGravar.ShowDialog() == DialogResult.OK) {
					UnCompressToFile(caixaAbrir.FileName, caixaGravar.FileName);
				}
			}
		}
		#endregion Metodos Publicos

		public static void CompressToFile(string fileName, string outFileName) {

			byte[] sourceBytes;

			using(FileStream inFile = new FileStream(fileName, FileMode.Open)) {

				sourceBytes = new byte[inFile.Length];
				inFile.Read(sourceBytes, 0, (int)inFile.Length);
			}

			using(FileStream outFile = new FileStream(outFileName, FileMode.Create)) {

				// Disposing the GZipStream before outFile writes the final compressed block and
				// gzip footer.
				using(GZipStream compStream = new GZipStream(outFile, CompressionMode.Compress)) {
					compStream.Write(sourceBytes, 0, sourceBytes.Length);
				}
			}
		}

		public static void UnCompressToFile(string fileName, string outFileName) {

			byte[] sourceBytes = File.ReadAllBytes(fileName);

			using(GZipStream compStream = new GZipStream(new MemoryStream(sourceBytes), CompressionMode.Decompress)) {
				byte[] buffer = new byte[4096];

				using(MemoryStream ms = new MemoryStream()) {
					int size = 0;

					// Each pass reads at most 4096 decompressed bytes, and a return of 0 marks the
					// end of the data. For example, 10000 output bytes need at least three
					// non-empty reads before that 0.
					do {
						size = compStream.Read(buffer, 0, 4096);

						if(size > 0) {
							ms.Write(buffer, 0, size);
						}

					} while(size > 0);

					// The output is written only after the whole input has decompressed, so a
					// corrupt input throws before outFileName is created or overwritten.
					File.WriteAllBytes(outFileName, ms.ToArray());
				}
			}
		}
	}
}
