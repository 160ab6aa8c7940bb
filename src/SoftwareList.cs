/*
 * Mutable record holding a software name, numeric id and rated age, with no validation.
 */
using System;
namespace GALVOMEX
{
    public class SoftwareList
    {
        /// <summary>
        /// Starts as null until a caller assigns it.
        /// </summary>
        public System.String softwareName { get; set; }
        public int softwareId { get; set; }
        public int ratedAge { get; set; } 
    }
}
