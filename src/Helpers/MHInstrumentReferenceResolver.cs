/*
 * Provides a System.Text.Json reference handler whose resolver assigns and resolves reference ids
 * only for MHInstrument objects. The resolver keeps one map per direction: object to id when
 * writing, and id to object when reading.
 */
using ObneNix.Data;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace ObneNix.Helpers
{
    public class MHInstrumentReferenceResolver : ReferenceResolver
    {
        private readonly Dictionary<string, object> _referenceIdToObjectMap = new Dictionary<string, object>();
        /// <summary>
        /// The map is keyed by object identity, so two equal but distinct instruments get separate
        /// ids.
        /// </summary>
        private readonly Dictionary<object, string> _objectToReferenceIdMap = new Dictionary<object, string>(ObjectReferenceEqualityComparer.Default);
        public override void AddReference(string referenceId, object value)
        {
            // Other objects are not recorded, and a duplicate id throws from Dictionary.Add.
            if (!(value is MHInstrument))
                return;
            _referenceIdToObjectMap.Add(referenceId, value);
        }

        public override string GetReference(object value, out bool alreadyExists)
        {
            alreadyExists = false;
            if (!(value is MHInstrument))
            {
                return null;
            }

            string referenceId;
            if (_objectToReferenceIdMap.TryGetValue(value, out referenceId))
            {
                alreadyExists = true;
            }
            else
            {
                // Ids follow the map's size, so the first instrument gets "1" and the next "2".
                referenceId = (_objectToReferenceIdMap.Count + 1).ToString();
                _objectToReferenceIdMap.Add(value, referenceId);
            }

            return referenceId;
        }

        public override object ResolveReference(string referenceId)
        {
            if (!_referenceIdToObjectMap.TryGetValue(referenceId, out object value))
                throw new JsonException();
            return value;
        }
    }

    public class MHInstrumentReferenceHandler : ReferenceHandler
    {
        /// <summary>
        /// One resolver is returned by every CreateResolver call, so its maps and id count carry
        /// over between uses of the same handler.
        /// </summary>
        readonly MHInstrumentReferenceResolver ReferenceResolver = new MHInstrumentReferenceResolver();

        public override ReferenceResolver CreateResolver() => ReferenceResolver;
    }
}
