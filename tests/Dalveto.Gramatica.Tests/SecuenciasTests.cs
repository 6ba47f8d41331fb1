/*
 * Checks Regla.Secuencia at many rule counts, up to 32. CompruebaSecuencia builds a text of the
 * names a0, a1, ... after one leading space and applies the sequence. It flattens the value with
 * Valores and compares the names, the extension and the end. It then replaces the last name with 0
 * and expects a failure that leaves the reader at 1:1. Valores unfolds any nesting of tuples
 * depth-first, so a value shaped (a0, (a1, a2)) still yields a0, a1, a2, while a string, which is
 * not a tuple, stays one item.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Xunit;

namespace Dalveto.Gramatica.Tests
{
	public class SecuenciasTests
	{
		/// <summary>
		/// Aplana los valores de una secuencia, aunque vengan en tuplas anidadas.
		/// </summary>
		private static IEnumerable<object> Valores(object p_valor) =>
			p_valor is ITuple tupla ? Enumerable.Range(0, tupla.Length).SelectMany(p_indice => Valores(tupla[p_indice])) : new[] { p_valor };

		/// <summary>
		/// p_reglas must equal the number of rules in p_secuencia, because the text, the expected
		/// names and the expected type name are all built from it.
		/// </summary>
		private static void CompruebaSecuencia<T>(IReglaProductiva<T> p_secuencia, int p_reglas)
		{
			var nombres = Enumerable.Range(0, p_reglas).Select(p_indice => "a" + p_indice).ToArray();
			// For 2 rules the text is " a0 a1", 6 characters long. The leading space is skipped,
			// so the expected extension is 1:2-1:7 and the end is 1:7.
			var texto = " " + string.Join(" ", nombres);

			var (aceptado, extension, valor, fin) = Prueba.Aplica(p_secuencia, texto);
			// The message carries the rule count, so an assertion failure shows which count broke.
			Assert.True(aceptado, $"{p_reglas} reglas");
			Assert.Equal(nombres, Valores(valor));
			Assert.Equal($"1:2-1:{texto.Length + 1}", extension);
			Assert.Equal($"1:{texto.Length + 1}", fin);

			// For 2 rules this applies " a0 0". a0 matches, then a1 meets "0" and fails, so the
			// whole sequence must give back what a0 read and end at 1:1.
			var fallo = Prueba.Aplica(p_secuencia, texto.Substring(0, texto.LastIndexOf(' ')) + " 0");
			Assert.Equal((false, "1:1"), (fallo.aceptado, fallo.fin));
			// VisitanteNombres returns the name of the visited parameter type. A sequence of n
			// rules must therefore reach the overload taking SecuenciaProductivas with n type
			// parameters, shown with the `n suffix.
			Assert.Equal($"SecuenciaProductivas`{p_reglas}", p_secuencia.Acepta(VisitanteNombres.Crea(), null));
		}

		[Fact]
		public void CadaSecuenciaDaLosValoresEnOrdenYNoConsumeSiFallaLaUltima()
		{
			// Cada regla reconoce solo su propio nombre, así que un orden equivocado falla.
			var a = Enumerable.Range(0, 32).Select(p_indice => Regla.Literal("a" + p_indice)).ToArray();
			CompruebaSecuencia(Regla.Secuencia(a[0], a[1]), 2);
			CompruebaSecuencia(Regla.Secuencia(a[0], a[1], a[2]), 3);
			CompruebaSecuencia(Regla.Secuencia(a[0], a[1], a[2], a[3]), 4);
			CompruebaSecuencia(Regla.Secuencia(a[0], a[1], a[2], a[3], a[4]), 5);
			CompruebaSecuencia(Regla.Secuencia(a[0], a[1], a[2], a[3], a[4], a[5]), 6);
			CompruebaSecuencia(Regla.Secuencia(a[0], a[1], a[2], a[3], a[4], a[5], a[6]), 7);
			CompruebaSecuencia(Regla.Secuencia(a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7]), 8);
			CompruebaSecuencia(Regla.Secuencia(a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7], a[8]), 9);
			CompruebaSecuencia(Regla.Secuencia(a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7], a[8], a[9]), 10);
			CompruebaSecuencia(Regla.Secuencia(a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7], a[8], a[9], a[10]), 11);
			CompruebaSecuencia(Regla.Secuencia(a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7], a[8], a[9], a[10], a[11]), 12);
			CompruebaSecuencia(Regla.Secuencia(a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7], a[8], a[9], a[10], a[11], a[12]), 13);
			CompruebaSecuencia(Regla.Secuencia(a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7], a[8], a[9], a[10], a[11], a[12], a[13]), 14);
			CompruebaSecuencia(Regla.Secuencia(a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7], a[8], a[9], a[10], a[11], a[12], a[13], a[14]), 15);
			CompruebaSecuencia(Regla.Secuencia(a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7], a[8], a[9], a[10], a[11], a[12], a[13], a[14], a[15]), 16);
			CompruebaSecuencia(Regla.Secuencia(a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7], a[8], a[9], a[10], a[11], a[12], a[13], a[14], a[15], a[16]), 17);
			CompruebaSecuencia(Regla.Secuencia(a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7], a[8], a[9], a[10], a[11], a[12], a[13], a[14], a[15], a[16], a[17]), 18);
			CompruebaSecuencia(Regla.Secuencia(a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7], a[8], a[9], a[10], a[11], a[12], a[13], a[14], a[15], a[16], a[17], a[18]), 19);
			CompruebaSecuencia(Regla.Secuencia(a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7], a[8], a[9], a[10], a[11], a[12], a[13], a[14], a[15], a[16], a[17], a[18], a[19]), 20);
			CompruebaSecuencia(Regla.Secuencia(a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7], a[8], a[9], a[10], a[11], a[12], a[13], a[14], a[15], a[16], a[17], a[18], a[19], a[20]), 21);
			CompruebaSecuencia(Regla.Secuencia(a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7], a[8], a[9], a[10], a[11], a[12], a[13], a[14], a[15], a[16], a[17], a[18], a[19], a[20], a[21]), 22);
			CompruebaSecuencia(Regla.Secuencia(a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7], a[8], a[9], a[10], a[11], a[12], a[13], a[14], a[15], a[16], a[17], a[18], a[19], a[20], a[21], a[22]), 23);
			CompruebaSecuencia(Regla.Secuencia(a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7], a[8], a[9], a[10], a[11], a[12], a[13], a[14], a[15], a[16], a[17], a[18], a[19], a[20], a[21], a[22], a[23], a[24]), 25);
			CompruebaSecuencia(Regla.Secuencia(a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7], a[8], a[9], a[10], a[11], a[12], a[13], a[14], a[15], a[16], a[17], a[18], a[19], a[20], a[21], a[22], a[23], a[24], a[25]), 26);
			CompruebaSecuencia(Regla.Secuencia(a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7], a[8], a[9], a[10], a[11], a[12], a[13], a[14], a[15], a[16], a[17], a[18], a[19], a[20], a[21], a[22], a[23], a[24], a[25], a[26]), 27);
			CompruebaSecuencia(Regla.Secuencia(a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7], a[8], a[9], a[10], a[11], a[12], a[13], a[14], a[15], a[16], a[17], a[18], a[19], a[20], a[21], a[22], a[23], a[24], a[25], a[26], a[27]), 28);
			CompruebaSecuencia(Regla.Secuencia(a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7], a[8], a[9], a[10], a[11], a[12], a[13], a[14], a[15], a[16], a[17], a[18], a[19], a[20], a[21], a[22], a[23], a[24], a[25], a[26], a[27], a[28]), 29);
			CompruebaSecuencia(Regla.Secuencia(a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7], a[8], a[9], a[10], a[11], a[12], a[13], a[14], a[15], a[16], a[17], a[18], a[19], a[20], a[21], a[22], a[23], a[24], a[25], a[26], a[27], a[28], a[29]), 30);
			CompruebaSecuencia(Regla.Secuencia(a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7], a[8], a[9], a[10], a[11], a[12], a[13], a[14], a[15], a[16], a[17], a[18], a[19], a[20], a[21], a[22], a[23], a[24], a[25], a[26], a[27], a[28], a[29], a[30]), 31);
			// The largest case uses all 32 literals built above.
			CompruebaSecuencia(Regla.Secuencia(a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7], a[8], a[9], a[10], a[11], a[12], a[13], a[14], a[15], a[16], a[17], a[18], a[19], a[20], a[21], a[22], a[23], a[24], a[25], a[26], a[27], a[28], a[29], a[30], a[31]), 32);
		}
	}
}
