/*
 * Holds one meal record as plain data: date, type, calories, description, nutrition notes and
 * name, each behind a property. Fachada stores these per user and reads them back, as FachadaTests
 * checks field by field.
 */
using System;

namespace WakeMeUp.basicas
{
    public class Refeicao
    {
        private int _id;
        private DateTime _data;
        private String _tipo;
        private int _calorias;
        private String _descricao;
        private String _infoNutricionais;
        private String _nome;

        public Refeicao()
        { }

        /// <summary>
        /// Arguments follow field order with the date first. Id is not set here and keeps its
        /// default of 0.
        /// </summary>
        public Refeicao(DateTime data, String tipo, int calorias, String descricao, String infoNutricionais, String nome)
        {
            _data = data;
            _tipo = tipo;
            _calorias = calorias;
            _descricao = descricao;
            _infoNutricionais = infoNutricionais;
            _nome = nome;
        }

        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }

        public DateTime Data
        {
            set { _data = value; }
            get { return _data; }
        }

        public String Tipo
        {
            set { _tipo = value; }
            get { return _tipo; }
        }

        public int Calorias
        {
            set { _calorias = value; }
            get { return _calorias; }
        }

        public String Descricao
        {
            set { _descricao = value; }
            get { return _descricao; }
        }

        /// <summary>
        /// Unlike its neighbours, this property name starts in lower case, so callers must write
        /// infoNutricionais.
        /// </summary>
        public String infoNutricionais
        {
            set { _infoNutricionais = value; }
            get { return _infoNutricionais; }
        }

        public String Nome
        {
            set { _nome = value; }
            get { return _nome; }
        }
    }
}
