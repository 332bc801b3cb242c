/*
 * Turns an item into a Guid derived from a generated name, retrying with altered names until the
 * Guid is one this instance has not produced before. Every Guid handed out is remembered with its
 * name, so if both generator functions are deterministic, the same sequence of items yields the
 * same Guids with none repeated.
 */
using System;
using System.Collections.Generic;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    public class PredictableNonCollidingGuidFactory<T>
    {
        private readonly Func<T, string, string> _nameGenerator;
        private readonly Func<string, Guid> _guidFromStringGenerator;

        private readonly Dictionary<Guid, string> _generatedGuids = new Dictionary<Guid, string>();

        public PredictableNonCollidingGuidFactory(Func<T, string, string> nameGenerator,
            Func<string, Guid> guidFromStringGenerator)
        {
            _nameGenerator = nameGenerator;
            _guidFromStringGenerator = guidFromStringGenerator;
        }

        /// <summary>
        /// The override names tried are, in turn, null, "(new)", "(new 2)", "(new 3)" and so on,
        /// because renameCounter is already 2 at the second collision. The loop ends only when the
        /// name generator turns one of them into an unseen Guid.
        /// </summary>
        public Guid GenerateGuidWithoutCollission(T t)
        {
            Guid generatedGuid = Guid.Empty;
            string overrideName = null;
            int renameCounter = 1;
            while (true)
            {
                var guidName = this._nameGenerator(t, overrideName);
                generatedGuid = this._guidFromStringGenerator(guidName);

                if (this._generatedGuids.ContainsKey(generatedGuid))
                {
                    if (overrideName == null)
                    {
                        overrideName = "(new)";
                    }
                    else
                    {
                        overrideName = $"(new {renameCounter})";
                    }
                }
                else
                {
                    _generatedGuids[generatedGuid] = guidName;
                    break;
                }

                renameCounter++;
            }

            return generatedGuid;
        }
    }
}
