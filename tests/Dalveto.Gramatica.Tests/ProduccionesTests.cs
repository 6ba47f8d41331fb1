/*
 * Checks that each Produccion and ProduccionSinExtension arity hands the function its values in
 * tuple order, and that a failed production neither calls its function nor consumes input. Every
 * case parses the single identifier "x", so the extension is always 1:1-1:2. Fuente turns that
 * identifier into whatever value or tuple the case needs, and Une joins the received arguments
 * with spaces. A misordered or dropped argument therefore shows up as a different joined string.
 */
using Xunit;

namespace Dalveto.Gramatica.Tests
{
	public class ProduccionesTests
	{
		/// <summary>
		/// Regla que reconoce un identificador y produce el valor dado.
		/// </summary>
		private static IReglaProductiva<T> Fuente<T>(T p_valor) => new ProduccionSinExtension<T, string>(new Identificador(), p_identificador => p_valor);

		/// <summary>
		/// Joins the values with single spaces, so the arguments' order is visible in the result
		/// string.
		/// </summary>
		private static string Une(params string[] p_valores) => string.Join(" ", p_valores);

		/// <summary>
		/// Puts the extension text first, as "1:1-1:2", so the cases with an extension can be
		/// compared against one flat string.
		/// </summary>
		private static string Une(Extension p_extension, params string[] p_valores) => Prueba.Texto(p_extension) + " " + Une(p_valores);

		[Fact]
		public void CadaProduccionRecibeLosValoresEnOrden()
		{
			// With one value there is no tuple to spread. The function gets the extension of "x",
			// 1:1 up to column 2, and "a0", which yields "1:1-1:2 a0".
			Assert.Equal("1:1-1:2 a0", Prueba.Aplica(new Produccion<string, string>(Fuente("a0"), (p_extension, p0) => Une(p_extension, p0)), "x").valor);
			// Without the extension the function gets only the value, so the expected text has no
			// position prefix.
			Assert.Equal("a0", Prueba.Aplica(new ProduccionSinExtension<string, string>(Fuente("a0"), (p0) => Une(p0)), "x").valor);
			// Fuente yields the tuple ("a0", "a1"), and Produccion spreads its items into p0 and
			// p1. Swapped items would give "1:1-1:2 a1 a0".
			Assert.Equal("1:1-1:2 a0 a1", Prueba.Aplica(new Produccion<string, string, string>(Fuente(("a0", "a1")), (p_extension, p0, p1) => Une(p_extension, p0, p1)), "x").valor);
			Assert.Equal("a0 a1", Prueba.Aplica(new ProduccionSinExtension<string, string, string>(Fuente(("a0", "a1")), (p0, p1) => Une(p0, p1)), "x").valor);
			Assert.Equal("1:1-1:2 a0 a1 a2", Prueba.Aplica(new Produccion<string, string, string, string>(Fuente(("a0", "a1", "a2")), (p_extension, p0, p1, p2) => Une(p_extension, p0, p1, p2)), "x").valor);
			Assert.Equal("a0 a1 a2", Prueba.Aplica(new ProduccionSinExtension<string, string, string, string>(Fuente(("a0", "a1", "a2")), (p0, p1, p2) => Une(p0, p1, p2)), "x").valor);
			Assert.Equal("1:1-1:2 a0 a1 a2 a3", Prueba.Aplica(new Produccion<string, string, string, string, string>(Fuente(("a0", "a1", "a2", "a3")), (p_extension, p0, p1, p2, p3) => Une(p_extension, p0, p1, p2, p3)), "x").valor);
			Assert.Equal("a0 a1 a2 a3", Prueba.Aplica(new ProduccionSinExtension<string, string, string, string, string>(Fuente(("a0", "a1", "a2", "a3")), (p0, p1, p2, p3) => Une(p0, p1, p2, p3)), "x").valor);
			// Each step adds one tuple item and one function parameter. The expected text grows by
			// one name, which checks the new position in the spread.
			Assert.Equal("1:1-1:2 a0 a1 a2 a3 a4", Prueba.Aplica(new Produccion<string, string, string, string, string, string>(Fuente(("a0", "a1", "a2", "a3", "a4")), (p_extension, p0, p1, p2, p3, p4) => Une(p_extension, p0, p1, p2, p3, p4)), "x").valor);
			Assert.Equal("a0 a1 a2 a3 a4", Prueba.Aplica(new ProduccionSinExtension<string, string, string, string, string, string>(Fuente(("a0", "a1", "a2", "a3", "a4")), (p0, p1, p2, p3, p4) => Une(p0, p1, p2, p3, p4)), "x").valor);
			Assert.Equal("1:1-1:2 a0 a1 a2 a3 a4 a5", Prueba.Aplica(new Produccion<string, string, string, string, string, string, string>(Fuente(("a0", "a1", "a2", "a3", "a4", "a5")), (p_extension, p0, p1, p2, p3, p4, p5) => Une(p_extension, p0, p1, p2, p3, p4, p5)), "x").valor);
			Assert.Equal("a0 a1 a2 a3 a4 a5", Prueba.Aplica(new ProduccionSinExtension<string, string, string, string, string, string, string>(Fuente(("a0", "a1", "a2", "a3", "a4", "a5")), (p0, p1, p2, p3, p4, p5) => Une(p0, p1, p2, p3, p4, p5)), "x").valor);
			Assert.Equal("1:1-1:2 a0 a1 a2 a3 a4 a5 a6", Prueba.Aplica(new Produccion<string, string, string, string, string, string, string, string>(Fuente(("a0", "a1", "a2", "a3", "a4", "a5", "a6")), (p_extension, p0, p1, p2, p3, p4, p5, p6) => Une(p_extension, p0, p1, p2, p3, p4, p5, p6)), "x").valor);
			Assert.Equal("a0 a1 a2 a3 a4 a5 a6", Prueba.Aplica(new ProduccionSinExtension<string, string, string, string, string, string, string, string>(Fuente(("a0", "a1", "a2", "a3", "a4", "a5", "a6")), (p0, p1, p2, p3, p4, p5, p6) => Une(p0, p1, p2, p3, p4, p5, p6)), "x").valor);
			// Eight items: Fuente yields an eight-element tuple, and each item must still reach
			// its own parameter.
			Assert.Equal("1:1-1:2 a0 a1 a2 a3 a4 a5 a6 a7", Prueba.Aplica(new Produccion<string, string, string, string, string, string, string, string, string>(Fuente(("a0", "a1", "a2", "a3", "a4", "a5", "a6", "a7")), (p_extension, p0, p1, p2, p3, p4, p5, p6, p7) => Une(p_extension, p0, p1, p2, p3, p4, p5, p6, p7)), "x").valor);
			Assert.Equal("a0 a1 a2 a3 a4 a5 a6 a7", Prueba.Aplica(new ProduccionSinExtension<string, string, string, string, string, string, string, string, string>(Fuente(("a0", "a1", "a2", "a3", "a4", "a5", "a6", "a7")), (p0, p1, p2, p3, p4, p5, p6, p7) => Une(p0, p1, p2, p3, p4, p5, p6, p7)), "x").valor);
			Assert.Equal("1:1-1:2 a0 a1 a2 a3 a4 a5 a6 a7 a8", Prueba.Aplica(new Produccion<string, string, string, string, string, string, string, string, string, string>(Fuente(("a0", "a1", "a2", "a3", "a4", "a5", "a6", "a7", "a8")), (p_extension, p0, p1, p2, p3, p4, p5, p6, p7, p8) => Une(p_extension, p0, p1, p2, p3, p4, p5, p6, p7, p8)), "x").valor);
			Assert.Equal("a0 a1 a2 a3 a4 a5 a6 a7 a8", Prueba.Aplica(new ProduccionSinExtension<string, string, string, string, string, string, string, string, string, string>(Fuente(("a0", "a1", "a2", "a3", "a4", "a5", "a6", "a7", "a8")), (p0, p1, p2, p3, p4, p5, p6, p7, p8) => Une(p0, p1, p2, p3, p4, p5, p6, p7, p8)), "x").valor);
			Assert.Equal("1:1-1:2 a0 a1 a2 a3 a4 a5 a6 a7 a8 a9", Prueba.Aplica(new Produccion<string, string, string, string, string, string, string, string, string, string, string>(Fuente(("a0", "a1", "a2", "a3", "a4", "a5", "a6", "a7", "a8", "a9")), (p_extension, p0, p1, p2, p3, p4, p5, p6, p7, p8, p9) => Une(p_extension, p0, p1, p2, p3, p4, p5, p6, p7, p8, p9)), "x").valor);
			Assert.Equal("a0 a1 a2 a3 a4 a5 a6 a7 a8 a9", Prueba.Aplica(new ProduccionSinExtension<string, string, string, string, string, string, string, string, string, string, string>(Fuente(("a0", "a1", "a2", "a3", "a4", "a5", "a6", "a7", "a8", "a9")), (p0, p1, p2, p3, p4, p5, p6, p7, p8, p9) => Une(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9)), "x").valor);
			// Eleven items, still in order.
			Assert.Equal("1:1-1:2 a0 a1 a2 a3 a4 a5 a6 a7 a8 a9 a10", Prueba.Aplica(new Produccion<string, string, string, string, string, string, string, string, string, string, string, string>(Fuente(("a0", "a1", "a2", "a3", "a4", "a5", "a6", "a7", "a8", "a9", "a10")), (p_extension, p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10) => Une(p_extension, p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10)), "x").valor);
			Assert.Equal("a0 a1 a2 a3 a4 a5 a6 a7 a8 a9 a10", Prueba.Aplica(new ProduccionSinExtension<string, string, string, string, string, string, string, string, string, string, string, string>(Fuente(("a0", "a1", "a2", "a3", "a4", "a5", "a6", "a7", "a8", "a9", "a10")), (p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10) => Une(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10)), "x").valor);
			Assert.Equal("1:1-1:2 a0 a1 a2 a3 a4 a5 a6 a7 a8 a9 a10 a11", Prueba.Aplica(new Produccion<string, string, string, string, string, string, string, string, string, string, string, string, string>(Fuente(("a0", "a1", "a2", "a3", "a4", "a5", "a6", "a7", "a8", "a9", "a10", "a11")), (p_extension, p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11) => Une(p_extension, p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11)), "x").valor);
			Assert.Equal("a0 a1 a2 a3 a4 a5 a6 a7 a8 a9 a10 a11", Prueba.Aplica(new ProduccionSinExtension<string, string, string, string, string, string, string, string, string, string, string, string, string>(Fuente(("a0", "a1", "a2", "a3", "a4", "a5", "a6", "a7", "a8", "a9", "a10", "a11")), (p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11) => Une(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11)), "x").valor);
			Assert.Equal("1:1-1:2 a0 a1 a2 a3 a4 a5 a6 a7 a8 a9 a10 a11 a12", Prueba.Aplica(new Produccion<string, string, string, string, string, string, string, string, string, string, string, string, string, string>(Fuente(("a0", "a1", "a2", "a3", "a4", "a5", "a6", "a7", "a8", "a9", "a10", "a11", "a12")), (p_extension, p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12) => Une(p_extension, p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12)), "x").valor);
			Assert.Equal("a0 a1 a2 a3 a4 a5 a6 a7 a8 a9 a10 a11 a12", Prueba.Aplica(new ProduccionSinExtension<string, string, string, string, string, string, string, string, string, string, string, string, string, string>(Fuente(("a0", "a1", "a2", "a3", "a4", "a5", "a6", "a7", "a8", "a9", "a10", "a11", "a12")), (p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12) => Une(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12)), "x").valor);
			Assert.Equal("1:1-1:2 a0 a1 a2 a3 a4 a5 a6 a7 a8 a9 a10 a11 a12 a13", Prueba.Aplica(new Produccion<string, string, string, string, string, string, string, string, string, string, string, string, string, string, string>(Fuente(("a0", "a1", "a2", "a3", "a4", "a5", "a6", "a7", "a8", "a9", "a10", "a11", "a12", "a13")), (p_extension, p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13) => Une(p_extension, p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13)), "x").valor);
			Assert.Equal("a0 a1 a2 a3 a4 a5 a6 a7 a8 a9 a10 a11 a12 a13", Prueba.Aplica(new ProduccionSinExtension<string, string, string, string, string, string, string, string, string, string, string, string, string, string, string>(Fuente(("a0", "a1", "a2", "a3", "a4", "a5", "a6", "a7", "a8", "a9", "a10", "a11", "a12", "a13")), (p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13) => Une(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13)), "x").valor);
			// This is the widest case, fifteen items, T0 to T14, matching the largest Produccion
			// arity the visitor declares.
			Assert.Equal("1:1-1:2 a0 a1 a2 a3 a4 a5 a6 a7 a8 a9 a10 a11 a12 a13 a14", Prueba.Aplica(new Produccion<string, string, string, string, string, string, string, string, string, string, string, string, string, string, string, string>(Fuente(("a0", "a1", "a2", "a3", "a4", "a5", "a6", "a7", "a8", "a9", "a10", "a11", "a12", "a13", "a14")), (p_extension, p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13, p14) => Une(p_extension, p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13, p14)), "x").valor);
			// This is the extension-free twin of the widest case, so both fifteen-item overloads
			// are checked.
			Assert.Equal("a0 a1 a2 a3 a4 a5 a6 a7 a8 a9 a10 a11 a12 a13 a14", Prueba.Aplica(new ProduccionSinExtension<string, string, string, string, string, string, string, string, string, string, string, string, string, string, string, string>(Fuente(("a0", "a1", "a2", "a3", "a4", "a5", "a6", "a7", "a8", "a9", "a10", "a11", "a12", "a13", "a14")), (p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13, p14) => Une(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13, p14)), "x").valor);
		}

		[Fact]
		public void ProduccionFallidaNoLlamaASuFuncionNiConsume()
		{
			// The function throws InvalidOperationException. Any call to it would escape the test,
			// so passing proves it was not called. The sequence needs two identifiers in a row.
			var produccion = new Produccion<string, string, string>(Regla.Secuencia(new Identificador(), new Identificador()), (p_extension, p0, p1) => throw new System.InvalidOperationException());

			// In "a 1" the first identifier matches a, but "1" is not an identifier, so the
			// sequence and the production fail.
			var (aceptado, _, valor, fin) = Prueba.Aplica(produccion, "a 1");
			// The value is null, the default for string. The reader ends at 1:1, so the "a"
			// matched by the first element is given back rather than consumed.
			Assert.Equal((false, null, "1:1"), (aceptado, valor, fin));
		}
	}
}
