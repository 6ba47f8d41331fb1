/*
 * Recognizes a signed decimal numeral and computes its value digit by digit. Aplica first rejects
 * input that cannot begin a number. It then reads the sign, the integer digits, the fractional
 * digits and an optional exponent on a copy of the reader. It returns success, the covered span,
 * the value and the advanced reader, and on failure it returns the caller's reader unchanged.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Dalveto.Gramatica
{
	// Analizador léxico de números decimales.
	//
	// Descripción EBNRI:
	//   - '-'?(('.'?[0-9]+)|('.'?[0-9]+('.'[0-9]*)))(e[-+]?[0-9]+)?.
	//
	public class Decimal : ITerminal, IReglaProductiva<decimal>
	{
		public Decimal()
		{
		}

		public string Nombre => "decimal";

		public IEnumerable<ITerminal> Inicio()
		{
			yield return this;
		}

		public (bool, Extension, decimal, LectorFuente) Aplica(in LectorFuente p_lector)
		{
			// Comprobación rápida de las dos formas válidas de empezar un decimal.
			//
			if (p_lector.Ojea(0) == '-')
			{
				if (p_lector.Ojea(1) == '.' && (p_lector.Ojea(2) < '0' || p_lector.Ojea(2) > '9'))
					return (false, default, decimal.Zero, p_lector);

				if (p_lector.Ojea(1) != '.' && (p_lector.Ojea(1) < '0' || p_lector.Ojea(1) > '9'))
					return (false, default, decimal.Zero, p_lector);
			}
			else
			{
				if (p_lector.Ojea(0) == '.' && (p_lector.Ojea(1) < '0' || p_lector.Ojea(1) > '9'))
					return (false, default, decimal.Zero, p_lector);

				if (p_lector.Ojea(0) != '.' && (p_lector.Ojea(0) < '0' || p_lector.Ojea(0) > '9'))
					return (false, default, decimal.Zero, p_lector);
			}

			// Lectura.
			//
			var lexema = new StringBuilder();
			// Copying the struct lets Lee advance this local reader, while p_lector, passed as in,
			// stays at the start for the failure returns.
			var lector = p_lector;
			var inicio = lector.Posicion;

			// 1. Signo.
			lexema.Append(lector.Ojea(0));
			var signo = lector.Ojea(0) == '-' ? -1 : 1;
			if (signo == -1)
				lector.Lee();

			// 2. Parte entero (opcional).
			decimal valor = 0m;
			if (lector.Ojea(0) != '.')
			{
				// Subtracting '0' turns the digit character into its value, e.g. '7' becomes 7.
				valor = lector.Ojea(0) - '0';
				lector.Lee();
				while (lector.Ojea(0) >= '0' && lector.Ojea(0) <= '9')
				{
					lexema.Append(lector.Ojea(0));
					valor *= 10m;
					valor += lector.Ojea(0) - '0';
					lector.Lee();
				}
			}

			// 3. Parte decimal.
			if (lector.Ojea(0) == '.' &&
				lector.Ojea(1) >= '0' && lector.Ojea(1) <= '9')
			{
				// The dot is consumed only when a digit follows, so "3." yields 3. Each digit adds
				// its value times peso, which shrinks tenfold, so "12.5" is 12 + 5 × 0.1.
				lector.Lee();
				var peso = 0.1m;
				while (lector.Ojea(0) >= '0' && lector.Ojea(0) <= '9')
				{
					lexema.Append(lector.Ojea(0));
					valor += (lector.Ojea(0) - '0') * peso;
					lector.Lee();
					peso /= 10;
				}
			}

			// 4. Parte exponente.
			if (lector.Ojea(0) == 'e' || lector.Ojea(0) == 'E')
			{
				var expo = 0;
				var expoSign = 1;

				lexema.Append(lector.Ojea(0));
				lector.Lee();

				// A bare e, or a sign with no digit after it, fails the whole number and not just
				// the exponent.
				if ((lector.Ojea(0) < '0' || lector.Ojea(0) > '9') && lector.Ojea(0) != '+' && lector.Ojea(0) != '-')
					return (false, default, decimal.Zero, p_lector);

				if (lector.Ojea(0) == '+' || lector.Ojea(0) == '-')
				{
					lexema.Append(lector.Ojea(0));
					if (lector.Ojea(0) == '-')
						expoSign = -1;

					lector.Lee();

					if (lector.Ojea(0) < '0' || lector.Ojea(0) > '9')
						return (false, default, decimal.Zero, p_lector);
				}

				while (lector.Ojea(0) >= '0' && lector.Ojea(0) <= '9')
				{
					lexema.Append(lector.Ojea(0));
					expo *= 10;
					expo += lector.Ojea(0) - '0';
					lector.Lee();
				}

				// The scale is a double power of ten cast to decimal. For "-12.5e1", valor arrives
				// as 12.5 with expo 1 and becomes 125, and the sign applied below makes it -125.
				valor *= (decimal)Math.Pow(10, expo * expoSign);
			}

			valor *= signo;
			var extension = new Extension(inicio, lector.Posicion);

			return (true, extension, valor, lector);
		}

		bool ITerminal.Aplica(in LectorFuente p_lector) => Aplica(p_lector).Item1;

		public TResultado Acepta<TParametros, TResultado>(IVisitante<TParametros, TResultado> p_visitante, TParametros p_parametros)
		{
			return p_visitante.Visita(this, p_parametros);
		}
	}
}
