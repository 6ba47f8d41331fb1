/*
 * Immutable source location holding a line, a column and an offset, compared by value: two
 * positions are equal only when all three numbers match.
 */
namespace Dalveto.Gramatica
{
	using System;
	
	public struct Posicion : IEquatable<Posicion>
	{
		private readonly int linea;
		private readonly int columna;
		private readonly int desplazamiento;
		
		public Posicion(int p_linea, int p_columna, int p_desplazamiento)
		{
			this.linea = p_linea;
			this.columna = p_columna;
			this.desplazamiento = p_desplazamiento;
		}
		
		public int Linea
		{
			get { return this.linea; }
		}
		
		public int Columna
		{
			get { return this.columna; }
		}
		
		public int Desplazamiento
		{
			get { return this.desplazamiento; }
		}
		
		public bool Equals(Posicion other)
		{	
			return this.linea == other.linea &&
				this.columna == other.columna &&
				this.desplazamiento == other.desplazamiento;
		}
		
		public static bool operator ==(Posicion p_primero, Posicion p_segundo)
		{
			return p_primero.Equals(p_segundo);
		}
		
		public static bool operator !=(Posicion p_primero, Posicion p_segundo)
		{
			return !p_primero.Equals(p_segundo);
		}
		
		public override bool Equals(object obj)
		{
			if (obj == null || GetType() != obj.GetType())
				return false;
			
			return this.Equals((Posicion)obj);
		}
		
		public override int GetHashCode()
		{
			return (this.linea << 24) ^ (this.columna << 16) ^ this.desplazamiento;
		}
		
		/// <summary>
		/// Equal to default(Posicion), since both have all three fields zero.
		/// </summary>
		public static readonly Posicion Ninguna = new Posicion(0, 0, 0);
	}
}
