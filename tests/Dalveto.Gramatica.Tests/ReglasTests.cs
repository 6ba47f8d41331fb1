/*
 * xUnit tests that run each rule combinator through Prueba.Aplica on short texts and compare the
 * result tuple of acceptance, extension, value and end position. Positions print as line:column
 * counted from 1, and an extension ends one column past its last character, so "si" in columns 2
 * and 3 gives 2:2-2:4. Every failure asserted here reports the extension 0:0-0:0, the type's
 * default value and an end of 1:1. The reader is left where it started, even after leading spaces
 * or a partial match.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Dalveto.Gramatica.Tests
{
	public class ReglasTests
	{
		[Fact]
		public void LiteralSaltaEspaciosYReconoceSoloSuLexema()
		{
			Assert.Equal((true, "2:2-2:4", "si", "2:4"), Prueba.Aplica(Regla.Literal("si"), "\n si!"));
			// A failure gives back the space it skipped, so the end stays at 1:1.
			Assert.Equal((false, "0:0-0:0", null, "1:1"), Prueba.Aplica(Regla.Literal("si"), " so"));
			// A prefix of the lexeme is not enough to match.
			Assert.Equal((false, "0:0-0:0", null, "1:1"), Prueba.Aplica(Regla.Literal("si"), " s"));

			// Error turns the failure into ErrorSintacticoException. The asserted message lists
			// "no" before "si", which is not the order given to Opcion.
			var error = Assert.Throws<ErrorSintacticoException>(() => Prueba.Aplica(new Error<string>(Regla.Opcion(Regla.Literal("si"), Regla.Literal("no"))), "x"));
			Assert.Equal("Se esperaba \"no\" o \"si\".", error.Message);
		}

		[Fact]
		public void OpcionPruebaLaSegundaSiFallaLaPrimera()
		{
			var opcion = Regla.Opcion(Regla.Literal("si"), Regla.Literal("no"));

			// The first option fails without consuming, so the second starts again from 1:1 and
			// skips the space itself.
			Assert.Equal((true, "1:2-1:4", "no", "1:4"), Prueba.Aplica(opcion, " no"));
			Assert.Equal("si", Prueba.Aplica(opcion, "si").valor);
			Assert.Equal((false, "0:0-0:0", null, "1:1"), Prueba.Aplica(opcion, " x"));
		}

		[Fact]
		public void RepetidaReconoceCeroOMasVeces()
		{
			var repetida = Regla.Repetida(new Identificador());

			var (aceptado, extension, valor, fin) = Prueba.Aplica(repetida, "a b c 1");
			// Repetition stops at the first non-identifier; the space before "1" is not part of
			// the extension, which ends at 1:6 after "c".
			Assert.Equal((true, "1:1-1:6", "1:6"), (aceptado, extension, fin));
			Assert.Equal(new[] { "a", "b", "c" }, valor);
			(aceptado, extension, valor, fin) = Prueba.Aplica(repetida, "1");
			Assert.Equal((true, "1:1-1:1", "1:1"), (aceptado, extension, fin));
			// Zero matches still succeed, with an empty extension at the start and an empty
			// collection as the value.
			Assert.Empty(valor);
			// With a leading space the extension starts at the first identifier, 1:2, and runs
			// through the ';' at column 7 to 1:8.
			Assert.Equal("1:2-1:8", Prueba.Aplica(Regla.Secuencia(repetida, Regla.Literal(";")), " a b c;").extension);
			// A rule that matches without reading ends the repetition after that match.
			Assert.Equal(new[] { 0 }, Prueba.Aplica(Regla.Repetida(new Opcional<int>(new Int32())), "x").valor);
		}

		[Fact]
		public void RepetidaPeroPocasFallaSiPasaDelMaximo()
		{
			var pocas = Regla.RepetidaPeroPocas(new Identificador(), 2);

			var (aceptado, extension, valor, fin) = Prueba.Aplica(pocas, "a b 1");
			Assert.Equal((true, "1:1-1:4", "1:4"), (aceptado, extension, fin));
			Assert.Equal(new[] { "a", "b" }, valor);

			(aceptado, _, valor, fin) = Prueba.Aplica(pocas, "a b c");
			// A third identifier makes the whole rule fail instead of stopping at two, and the
			// reader returns to 1:1 with an empty value.
			Assert.Equal((false, "1:1"), (aceptado, fin));
			Assert.Empty(valor);
			// The rule that matches without reading ends the loop after one item, which stays
			// under the limit of two.
			Assert.Equal(new[] { 0 }, Prueba.Aplica(Regla.RepetidaPeroPocas(new Opcional<int>(new Int32()), 2), "x").valor);
		}

		[Fact]
		public void DiferidaPermiteUnaGramaticaRecursiva()
		{
			// expresion := int | "(" expresion ")", y cada paréntesis suma uno.
			var expresion = new Diferida<int>();
			Assert.Throws<InvalidOperationException>(() => Prueba.Aplica(expresion, "1"));

			// expresion is used inside its own definition. The integer is wrapped with
			// SaltaEspacios so that the space in "( 5" is skipped.
			expresion.Define(Regla.Opcion(
				new ProductivaConFiltro<int>(new Int32(), Regla.SaltaEspacios),
				new Produccion<int, string, int, string>(Regla.Secuencia(Regla.Literal("("), expresion, Regla.Literal(")")), (p_extension, p_abre, p_valor, p_cierra) => p_valor + 1)));

			Assert.Equal((true, "1:1-2:4", 8, "2:4"), Prueba.Aplica(expresion, "((( 5\n)))"));
			Assert.Equal((false, "0:0-0:0", 0, "1:1"), Prueba.Aplica(expresion, "((5)"));
		}

		[Fact]
		public void OpcionalYReglasQueOmitenSuValor()
		{
			var entero = new ProductivaConFiltro<int>(new Int32(), Regla.SaltaEspacios);
			var igual = new Omision<string>(Regla.Literal("="));
			var puntoYComa = new Omision<string>(Regla.Literal(";"));

			Assert.Equal((true, "1:2-1:3", 5, "1:3"), Prueba.Aplica(new Opcional<int>(entero), " 5"));
			// Opcional succeeds on "  x" with an empty extension at 1:1 and value 0, without
			// consuming the spaces.
			Assert.Equal((true, "1:1-1:1", 0, "1:1"), Prueba.Aplica(new Opcional<int>(entero), "  x"));
			Assert.Equal((true, "1:2-1:3", "1:3"), Prueba.Aplica(igual, " ="));
			Assert.Equal((true, "1:1-1:1", "1:1"), Prueba.Aplica(new Nada(), " x"));

			// Improductiva y productiva: la extensión es la de la productiva.
			Assert.Equal((true, "1:3-1:4", 5, "1:4"), Prueba.Aplica(new ImproductivaYProductiva<int>(igual, entero), "= 5"));
			// The '=' matched but the integer did not, so the whole rule fails and the '=' is
			// given back.
			Assert.Equal((false, "0:0-0:0", 0, "1:1"), Prueba.Aplica(new ImproductivaYProductiva<int>(igual, entero), "= x"));
			// Productiva e improductiva: la extensión cubre las dos.
			Assert.Equal((true, "1:1-1:4", 5, "1:4"), Prueba.Aplica(new ProductivaEImproductiva<int>(entero, puntoYComa), "5 ;"));
			Assert.Equal((false, "0:0-0:0", 0, "1:1"), Prueba.Aplica(new ProductivaEImproductiva<int>(entero, puntoYComa), "5 ="));
			Assert.Equal((true, "1:1-1:4", "1:4"), Prueba.Aplica(new ImproductivaEImproductiva(igual, puntoYComa), "= ;"));
			Assert.Equal((false, "0:0-0:0", "1:1"), Prueba.Aplica(new ImproductivaEImproductiva(igual, puntoYComa), "= ="));
			Assert.Equal((true, "1:2-1:3", "1:3"), Prueba.Aplica(new ImproductivaOImproductiva(igual, puntoYComa), " ;"));
			Assert.Equal((false, "0:0-0:0", "1:1"), Prueba.Aplica(new ImproductivaOImproductiva(igual, puntoYComa), "x"));

			// ProduccionOmision hands the matched extension to its function; Prueba.Texto turns it
			// into "1:2-1:3", so the value equals the extension text.
			Assert.Equal((true, "1:2-1:3", "1:2-1:3", "1:3"), Prueba.Aplica(new ProduccionOmision<string>(igual, Prueba.Texto), " ="));
			Assert.Equal((true, "1:2-1:3", 7, "1:3"), Prueba.Aplica(new ProduccionOmisionSinExtension<int>(igual, () => 7), " ="));
			Assert.False(Prueba.Aplica(new ProduccionOmisionSinExtension<int>(igual, () => 7), ";").aceptado);
		}

		[Fact]
		public void TokenizadaTransformadaAvanzaHastaElFinDelTokenYLoTransforma()
		{
			// El token es una serie de 'x'; su transformación, cuántas hay.
			var equis = Regla.TokenizadaTransformada<string, int>(new Identificador(), p_texto => p_texto.Length, p_lector =>
			{
				// The start is taken before reading so that the extension spans the whole token.
				var inicio = p_lector.Posicion;
				var token = "";
				while (p_lector.Ojea() == 'x')
					token += p_lector.Lee();
				return (token.Length > 0, new Extension(inicio, p_lector.Posicion), token);
			});

			// The same rule serves as an int rule, giving the count 3, and as a string rule,
			// giving the raw token "xxx"; both stop before 'y'.
			Assert.Equal((true, "1:1-1:4", 3, "1:4"), Prueba.Aplica<int>(equis, "xxxy"));
			Assert.Equal((true, "1:1-1:4", "xxx", "1:4"), Prueba.Aplica<string>(equis, "xxxy"));
			Assert.Equal((false, "0:0-0:0", 0, "1:1"), Prueba.Aplica<int>(equis, "y"));
			Assert.IsType<Identificador>(Assert.Single(equis.Inicio()));
		}

		[Fact]
		public void EsSoloPruebaSiLaReglaReconoce()
		{
			// Tuple elements are evaluated left to right on the same reader, so each second check
			// runs after the first.
			Assert.Equal((true, false), LectorFuente.Hacer("a", p_lector => (new Identificador().__Es__(p_lector), new Int32().__Es__(p_lector))));
			Assert.Equal((true, false), LectorFuente.Hacer(";", p_lector => (new Omision<string>(Regla.Literal(";")).__Es__(p_lector), new Omision<string>(Regla.Literal("=")).__Es__(p_lector))));
		}
	}
}
