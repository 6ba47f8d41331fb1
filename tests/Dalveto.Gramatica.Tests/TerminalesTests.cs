/*
 * Tests the terminal rules on one-token texts, checking the extension, the value read and where
 * the reader stops.
 */
using Xunit;

namespace Dalveto.Gramatica.Tests
{
	public class TerminalesTests
	{
		[Fact]
		public void IdentificadorSaltaEspaciosYNoEmpiezaPorDigito()
		{
			// Both leading spaces are skipped and an underscore may start a name, so "_a1" spans
			// columns 3 to 5.
			Assert.Equal((true, "1:3-1:6", "_a1", "1:6"), Prueba.Aplica(new Identificador(), "  _a1 b"));
			Assert.Equal((false, "0:0-0:0", null, "1:1"), Prueba.Aplica(new Identificador(), " 1a"));
		}

		[Fact]
		public void Int32LeeElSignoSoloAntesDeUnDigito()
		{
			Assert.Equal((true, "1:1-1:4", -42, "1:4"), Prueba.Aplica(new Int32(), "-42x"));
			// A '-' not followed by a digit is not taken as a sign.
			Assert.False(Prueba.Aplica(new Int32(), "-x").aceptado);
		}

		[Fact]
		public void DecimalLeeFraccionYExponente()
		{
			// -1.5 times ten to the first is -15; reading stops before ';', at 1:7.
			Assert.Equal((true, "1:1-1:7", -15m, "1:7"), Prueba.Aplica(new Decimal(), "-1.5e1;"));
			Assert.Equal(0.25m, Prueba.Aplica(new Decimal(), ".25").valor);
			Assert.Equal(3.14159265358979m, Prueba.Aplica(new Decimal(), "3.14159265358979").valor);
			Assert.Equal(1.5m, Prueba.Aplica(new Decimal(), "15e-1").valor);
			Assert.Equal(7m, Prueba.Aplica(new Decimal(), "7.x").valor);
			// An exponent marker with no digits fails the whole number rather than returning 3.
			Assert.Equal((false, "0:0-0:0", 0m, "1:1"), Prueba.Aplica(new Decimal(), "3e"));
			Assert.False(Prueba.Aplica(new Decimal(), "-.").aceptado);
			Assert.False(Prueba.Aplica(new Decimal(), "x").aceptado);
		}

		[Fact]
		public void TextoLeeEntreComillasYFallaSinLaDeCierre()
		{
			Assert.Equal((true, "1:2-1:6", "ab", "1:6"), Prueba.Aplica(new Texto(), " \"ab\" "));
			Assert.Equal((false, "0:0-0:0", null, "1:1"), Prueba.Aplica(new Texto(), "\"ab"));
		}

		[Fact]
		public void TodoLeeHastaLaReglaDeFinSinConsumirla()
		{
			var todo = new Todo(new Omision<int>(new Int32()));

			// The end rule matches "12", so the text before it is the value and the end stays at
			// 1:4, before the digits.
			Assert.Equal((true, "1:1-1:4", "a b", "1:4"), Prueba.Aplica(todo, "a b12"));
			Assert.Equal("a b", Prueba.Aplica(todo, "a b").valor);
			Assert.False(Prueba.Aplica(todo, "12").aceptado);
		}
	}
}
