/*
 * Defines an abstract base exception that carries only a message, with three concrete subclasses
 * that add nothing, so callers can catch all of them through RnBException or a single kind by its
 * type.
 */
using System;

namespace Renneno.RnB.Common
{
    public abstract class RnBException : Exception
    {
        public RnBException(string message) : base(message) {; }
    }

    public class RnBExceptionFinancieel : RnBException
    {
        public RnBExceptionFinancieel(string message) : base(message) { ;  }
    }

    public class RnBExceptionOverig : RnBException
    {
        public RnBExceptionOverig(string message) : base(message) { ; }
    }

    public class RnBExceptionAggrFormule : RnBException
    {
        public RnBExceptionAggrFormule(string message) : base(message) { ; }
    }
}
