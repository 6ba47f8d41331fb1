/*
 * Checks how the reader moves across a newline, how it reports the end of the source, and that
 * space skipping comes from a filter, not from Int32.
 */
using System;
using Xunit;

namespace Dalveto.Gramatica.Tests
{
	public class LectorFuenteTests
	{
		[Fact]
		public void LeeAvanzaLineaYColumnaHastaElFinal()
		{
			var (letras, posicion, fin) = LectorFuente.Hacer("ab\nc", p_lector =>
			{
				var letras = "" + p_lector.Lee() + p_lector.Lee() + p_lector.Lee() + p_lector.Lee();
				return (letras, p_lector.Posicion, p_lector.FinDeFuente);
			});

			Assert.Equal("ab\nc", letras);
			Assert.Equal((2, 2, 4), (posicion.Linea, posicion.Columna, posicion.Desplazamiento));
			Assert.True(fin);
			Assert.Throws<InvalidOperationException>(() => LectorFuente.Hacer("", p_lector => p_lector.Lee()));
		}

		[Fact]
		public void ProductivaConFiltroSaltaEspaciosAntesDeLaRegla()
		{
			var regla = new ProductivaConFiltro<int>(new Int32(), Regla.SaltaEspacios);

			Assert.Equal((true, "2:3-2:5", 42, "2:5"), Prueba.Aplica(regla, " \t\n\t 42"));
			Assert.False(Prueba.Aplica(new Int32(), " 42").aceptado);
		}
	}
}
