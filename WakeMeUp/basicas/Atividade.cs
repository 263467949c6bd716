/*
 * Holds one physical activity record as plain data: a type name, a duration, an intensity,
 * calories and a date, each read and written through a matching property. Fachada adds these for a
 * user, reads them back and removes them, as FachadaTests shows.
 */
using System;

namespace WakeMeUp.basicas
{
    public class Atividade
    {
        private int _id;
        private String _tipo;
        private int _duracao;
        private int _intensidade;
        private int _calorias;
        private DateTime _data;

        public Atividade()
        { }

        /// <summary>
        /// Fills every field but Id, which keeps the int default of 0 until a caller sets it.
        /// </summary>
        public Atividade(String tipo, int duracao, int intensidade, int calorias, DateTime data)
        {
            _tipo = tipo;
            _duracao = duracao;
            _intensidade = intensidade;
            _calorias = calorias;
            _data = data;
        }

        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }

        public String Tipo
        {
            set { _tipo = value; }
            get { return _tipo; }
        }

        public int Duracao
        {
            set { _duracao = value; }
            get { return _duracao; }
        }

        public int Intensidade
        {
            set { _intensidade = value; }
            get { return _intensidade; }
        }

        public int Calorias
        {
            set { _calorias = value; }
            get { return _calorias; }
        }

        public DateTime Data
        {
            set { _data = value; }
            get { return _data; }
        }
    }
}
