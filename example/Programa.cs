using System;
using System.Collections.Generic;
using System.Globalization;
using Dalveto.Gramatica;

namespace Dalveto.Gramatica.Ejemplo
{
	/// <summary>
	/// Lee una lista de asignaciones como "x = 1.5; total = -2e1;" y escribe cada nombre con su valor,
	/// o el error de sintaxis con su línea y columna.
	/// </summary>
	public static class Programa
	{
		/// <summary>
		/// La regla, y si no reconoce, un error que dice qué se esperaba.
		/// </summary>
		private static IReglaProductiva<T> Obligatoria<T>(IReglaProductiva<T> p_regla) => new ProductivaOImproductiva<T>(p_regla, new Error<T>(p_regla));

		public static int Main(string[] p_argumentos)
		{
			var numero = new ProductivaConFiltro<decimal>(new Decimal(), Regla.SaltaEspacios);
			var asignacion = new Produccion<(string, decimal), string, string, decimal, string>(
				Regla.Secuencia(new Identificador(), Obligatoria(Regla.Literal("=")), Obligatoria(numero), Obligatoria(Regla.Literal(";"))),
				(p_extension, p_nombre, p_igual, p_valor, p_puntoYComa) => (p_nombre, p_valor));
			IReglaProductiva<IEnumerable<(string, decimal)>> asignaciones = Regla.Repetida(asignacion);

			try
			{
				LectorFuente.Hacer(p_argumentos.Length > 0 ? p_argumentos[0] : "", p_lector =>
				{
					var (_, _, lista, lector) = asignaciones.Aplica(p_lector);
					// Lo que sigue a la última asignación debe ser el final del texto.
					if (!Regla.SaltaEspacios(lector).FinDeFuente)
						new Error<(string, decimal)>(asignacion).Aplica(lector);
					foreach (var (nombre, valor) in lista)
						Console.WriteLine(nombre + " = " + valor.ToString(CultureInfo.InvariantCulture));
				});
				return 0;
			}
			catch (ErrorSintacticoException p_error)
			{
				var posicion = p_error.Extension.Inicio;
				Console.WriteLine($"Error en la línea {posicion.Linea}, columna {posicion.Columna}: {p_error.Message}");
				return 1;
			}
		}
	}
}
