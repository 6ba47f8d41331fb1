/*
 * Checks that each rule's Acepta reaches the visitor overload for its own class. VisitanteNombres
 * is a DispatchProxy that answers every interface call with the type name of the call's first
 * parameter. The returned string therefore shows which Visita overload ran.
 */
using System.Reflection;
using Xunit;

namespace Dalveto.Gramatica.Tests
{
	/// <summary>
	/// Visitante del llamador: cada Visita retorna el nombre del tipo de su primer parámetro.
	/// </summary>
	public class VisitanteNombres : DispatchProxy
	{
		/// <summary>
		/// Every call on the proxied interface lands here. The first parameter's type Name
		/// identifies the overload, with any generic arity suffix, such as "Omision`1".
		/// </summary>
		protected override object Invoke(MethodInfo p_metodo, object[] p_argumentos) => p_metodo.GetParameters()[0].ParameterType.Name;

		/// <summary>
		/// DispatchProxy.Create builds an object that implements IVisitante&lt;object, string&gt;
		/// and routes its calls to Invoke above.
		/// </summary>
		public static IVisitante<object, string> Crea() => Create<IVisitante<object, string>, VisitanteNombres>();
	}

	public class VisitanteTests
	{
		[Fact]
		public void AceptaLlegaALaVisitaDeSuPropiaClase()
		{
			var visitante = VisitanteNombres.Crea();
			var entero = new Int32();
			var omision = new Omision<int>(entero);
			IRegla[] reglas =
			{
				Regla.Literal("m"), new Identificador(), entero, new Decimal(), new Nada(), new Error(null, "m"), new Error<int>(entero), omision,
				new ImproductivaOImproductiva(omision, omision), new ImproductivaEImproductiva(omision, omision), new ImproductivaConFiltro(omision, Regla.SaltaEspacios),
				Regla.Opcion(entero, entero), Regla.Repetida(entero), Regla.RepetidaPeroPocas(entero, 1),
				new Diferida<int>(), new Intenta<int>(entero, "m"), new ProductivaConFiltro<int>(entero, Regla.SaltaEspacios), new ProductivaOImproductiva<int>(entero, omision),
				new ImproductivaYProductiva<int>(omision, entero), new ProductivaEImproductiva<int>(entero, omision),
				new ProduccionOmision<int>(omision, p_extension => 0), new ProduccionOmisionSinExtension<int>(omision, () => 0),
				new Produccion<string, int>(entero, (p_extension, p_valor) => ""), new ProduccionSinExtension<string, int>(entero, p_valor => ""),
			};

			foreach (var regla in reglas)
				Assert.Equal(regla.GetType().Name, regla.Acepta(visitante, null));
			Assert.Equal("ProductivaOImproductiva`1", new Opcional<int>(entero).Acepta(visitante, null));
			Assert.Equal("IReglaProductiva`1", new Texto().Acepta(visitante, null));
			Assert.Equal("IReglaProductiva`1", new Todo(omision).Acepta(visitante, null));
			Assert.Equal("IReglaProductiva`1", Regla.TokenizadaTransformada<int, string>(entero, p_valor => "", p_lector => default).Acepta(visitante, null));
		}
	}
}
