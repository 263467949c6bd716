/*
 * Holds a user's account and profile data together with lists of the records tied to that user.
 * Scalar fields come from the constructor or the setters. Id and the lists are set only through
 * their properties, so a freshly built object has Id 0 and every list null until a caller or
 * Fachada assigns them. FachadaTests shows that a user found by login carries an empty, not null,
 * Peso list.
 */
using System;
using System.Collections.Generic;

namespace WakeMeUp.basicas
{
    public class Usuario
    {
        private int _id;
        private String _nome;
        private String _sobrenome;
        private String _email;
        private String _login;
        private String _senha;
        private DateTime _nascimento;
        private int _sexo;
        private double _altura;
        private List<Foto> _album;
        private List<Peso> _peso;
        private List<Atividade> _atividade;
        private List<Refeicao> _refeicao;
        private List<Mensagem> _mensagem;
        private List<Meta> _meta;
        private List<Usuario> _motivadores;

        public Usuario()
        { }

        /// <summary>
        /// Used for sign-up: Fachada.cadastrar takes an object built this way. The test reads back
        /// each argument unchanged, including Sexo as an int and Altura as a double such as 1.65.
        /// </summary>
        public Usuario(String nome, String sobrenome, String email, String login, String senha, int sexo, double altura, DateTime nascimento)
        {
            _nome = nome;
            _sobrenome = sobrenome;
            _email = email;
            _login = login;
            _senha = senha;
            _sexo = sexo;
            _altura = altura;
            _nascimento = nascimento;
        }

        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }

        public String Nome
        {
            set { _nome = value; }
            get { return _nome; }
        }

        public String Sobrenome
        {
            set { _sobrenome = value; }
            get { return _sobrenome; }
        }

        public String Email
        {
            set { _email = value; }
            get { return _email; }
        }

        public String Login
        {
            set { _login = value; }
            get { return _login; }
        }

        public String Senha
        {
            set { _senha = value; }
            get { return _senha; }
        }

        public DateTime Nascimento
        {
            set { _nascimento = value; }
            get { return _nascimento; }
        }

        public int Sexo
        {
            set { _sexo = value; }
            get { return _sexo; }
        }

        public double Altura
        {
            set { _altura = value; }
            get { return _altura; }
        }

        /// <summary>
        /// Each list setter stores the given reference as is, so later changes made through that
        /// list show through the getter.
        /// </summary>
        public List<Foto> Album
        {
            set { _album = value; }
            get { return _album; }
        }

        public List<Peso> Peso
        {
            set { _peso = value; }
            get { return _peso; }
        }

        public List<Atividade> Atividade
        {
            set { _atividade = value; }
            get { return _atividade; }
        }

        public List<Refeicao> Refeicao
        {
            set { _refeicao = value; }
            get { return _refeicao; }
        }

        public List<Mensagem> Mensagem
        {
            set { _mensagem = value; }
            get { return _mensagem; }
        }

        public List<Meta> Meta
        {
            set { _meta = value; }
            get { return _meta; }
        }

        /// <summary>
        /// Motivadores holds other Usuario objects, so users can refer to one another. FachadaTests
        /// reads these back with at least their Id and Nome filled.
        /// </summary>
        public List<Usuario> Motivadores
        {
            set { _motivadores = value; }
            get { return _motivadores; }
        }
    }
}
