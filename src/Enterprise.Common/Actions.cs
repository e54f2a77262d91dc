/*
 * Single no-op delegate, for use where a handler is required but nothing should run.
 */
namespace Enterprise.Common
{
    using System;

    public static class Actions
    {
        public static readonly Action DoNothing = () => { };
    }
}
