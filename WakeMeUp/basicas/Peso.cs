/*
 * Carries one weight entry: kilograms, the date it applies to, and an Id. The two-argument
 * constructor leaves Id at zero; buscarPesos fills it from the IdPeso column.
 */
using System;

namespace WakeMeUp.basicas
{
    public class Peso
    {
        private double _kg;
        private DateTime _data;
        private int _id;

        public Peso()
        { }
        public Peso(double kg, DateTime data)
        {
            _kg = kg;
            _data = data;
        }

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public DateTime Data
        {
            set { _data = value; }
            get { return _data; }
        }

        public double Kilogramas
        {
            set { _kg = value; }
            get { return _kg; }
        }

    }
}
