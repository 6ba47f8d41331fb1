/*
 * Checks how syntax errors are raised: the fixed-message Error, the Error<T> that names the
 * terminals it expected, and Intenta, which fails quietly until its rule has started and then
 * throws. Positions are compared as line:column text of empty extensions.
 */
using System;
using Xunit;

namespace Dalveto.Gramatica.Tests
{
	public class ErroresTests
	{
		[Fact]
		public void ErrorLanzaSuMensajeDespuesDeLosEspacios()
		{
			var origen = new ErrorSintacticoException(Extension.Ninguna, "origen");

			var error = Assert.Throws<ErrorSintacticoException>(() => Prueba.Aplica(new Error(origen, "falla"), "\n  x"));

			Assert.Equal(("falla", "2:3-2:3"), (error.Message, Prueba.Texto(error.Extension)));
			Assert.Same(origen, error.InnerException);
		}

		[Fact]
		public void ErrorTListaLosTerminalesEsperados()
		{
			var varios = new ProductivaOImproductiva<string>(new Texto(), new ImproductivaOImproductiva(new Omision<int>(new Int32()), new Omision<string>(new Identificador())));

			var error = Assert.Throws<ErrorSintacticoException>(() => Prueba.Aplica(new Error<string>(varios), " ;"));
			Assert.Equal(("Se esperaba <identificador>, <int> o <texto>.", "1:2-1:2"), (error.Message, Prueba.Texto(error.Extension)));

			error = Assert.Throws<ErrorSintacticoException>(() => Prueba.Aplica(new Error<int>(new Int32()), ";"));
			Assert.Equal("Se esperaba <int>.", error.Message);

			// Nada offers no terminal to name, so Error<T> cannot build its message and throws
			// NotSupportedException.
			Assert.Throws<NotSupportedException>(() => Prueba.Aplica(new Error<int>(new Nada()), ";"));
		}

		[Fact]
		public void IntentaFallaSinInicioYLanzaSiLaReglaEmpezo()
		{
			var asignacion = new Intenta<string>(new ProductivaEImproductiva<string>(new Identificador(), new Omision<int>(new Int32())), "Se esperaba una asignación.");

			Assert.Equal((false, "1:1-1:1", null, "1:1"), Prueba.Aplica(asignacion, "1"));

			var error = Assert.Throws<ErrorSintacticoException>(() => Prueba.Aplica(asignacion, "\n  a x"));
			Assert.Equal(("Se esperaba una asignación.", "2:3-2:3"), (error.Message, Prueba.Texto(error.Extension)));
			Assert.Null(error.InnerException);

			var anidada = new Intenta<string>(new ProductivaEImproductiva<string>(new Identificador(), new Error<int>(new Int32())), "Se esperaba una asignación.");
			error = Assert.Throws<ErrorSintacticoException>(() => Prueba.Aplica(anidada, " a x"));
			Assert.Equal(("Se esperaba una asignación.", "1:2-1:2"), (error.Message, Prueba.Texto(error.Extension)));
			// The inner Error<int> skips the space before x and reports 1:4. Intenta rethrows at
			// 1:2, where its rule began, and keeps the inner error.
			Assert.Equal(("Se esperaba <int>.", "1:4-1:4"), (error.InnerException.Message, Prueba.Texto(((ErrorSintacticoException)error.InnerException).Extension)));
		}
	}
}
