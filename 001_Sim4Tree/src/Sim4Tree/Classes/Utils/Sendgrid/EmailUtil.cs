/*
 * Plain data classes for an outgoing e-mail request. A message holds a list of personalization
 * entries, each with recipient addresses and a subject, plus one sender address and a list of
 * content entries made of a type and a value.
 */
using System;
using System.Collections.Generic;

namespace Sim4Tree.Classes.Utils.Sendgrid
{
    public class SendEmail
    {
        /// <summary>
        /// The lists start empty rather than null so callers can add to them directly; From stays
        /// null until it is set.
        /// </summary>
        public SendEmail()
        {
            Personalizations = new List<Personalizations>();
            Content = new List<Content>();
        }

        public List<Personalizations> Personalizations { get; set; }

        public From From { get; set; }

        public List<Content> Content { get; set; }
    }

    public class Personalizations
    {
        public Personalizations()
        {
            // Starts with an empty recipient list so addresses can be added right away.
            To = new List<To>();
        }

        public List<To> To { get; set; }

        public string Subject { get; set; }
    }

    public class From
    {
        public string Email { get; set; }
    }

    public class Content
    {
        public String Type { get; set; }
        public String Value { get; set; }
    }

    public class To
    {
        public string Email { get; set; }
    }
}
