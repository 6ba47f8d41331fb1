/*
 * Immutable pair of start and end positions marking a span of source, compared by value.
 */
using System;

namespace Dalveto.Gramatica
{
	public readonly struct Extension : IEquatable<Extension>
	{
		/// <summary>
		/// Span used when there is no position, built from Posicion.Ninguna at both ends.
		/// </summary>
		public static readonly Extension Ninguna = new Extension(Posicion.Ninguna, Posicion.Ninguna);
		private readonly Posicion inicio, fin;
		public Extension(Posicion p_inicio, Posicion p_fin)
		{
			this.inicio = p_inicio;
			this.fin = p_fin;
		}

		public Posicion Inicio => inicio;

		public Posicion Fin => fin;

		public bool Equals(Extension other)
		{
			return inicio == other.inicio && fin == other.fin;
		}

		public static bool operator==(Extension p_primero, Extension p_segundo) { return p_primero.Equals(p_segundo); }
		public static bool operator!=(Extension p_primero, Extension p_segundo) { return !p_primero.Equals(p_segundo); }

		public override bool Equals(object obj)
		{
			if (obj == null || this.GetType() != obj.GetType())
				return false;
			else
				return Equals((Extension)obj);
		}

		public override int GetHashCode()
		{
			// Both ends feed the hash, so equal spans always hash alike. The start's hash is
			// shifted 16 bits before the XOR.
			return (inicio.GetHashCode() << 16) ^ fin.GetHashCode();
		}
	}
}
