/*
 * Mutable description of an application. It holds a Guid id, name, URL, logo and logo type,
 * description, context, a free-form options dictionary and an int marketplace setting.
 */
using System;
using System.Collections.Generic;

namespace CalneLia.Core.Services
{
    public interface ILocalApplication
    {
        Guid Id { get; set; }
        string Name { get; set; }
        string Url { get; set; }
        string Logo { get; set; }
        string LogoType { get; set; }
        string Description { get; set; }
        string Context { get; set; }
        Dictionary<string, object> Options { get; set; }
        int OpenMarketPlaceApplication { get; set; }
    }
}
