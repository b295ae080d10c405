/*
 * Records time-sampled float, Vector3 and Quaternion channels and plays them back, dropping
 * samples that the existing keys already predict. Each Write compares the new sample with what the
 * existing keys extrapolate to (constant, linear, parabolic or cubic, using Lagrange weights from
 * the Coefs helpers). While the fit holds, a provisional Temp last key moves to the new sample;
 * once the fit fails, that key is frozen and a new segment starts. After a binary search, each
 * key's type tells the matching Read how to interpolate from that key to the next. Float channels
 * are keyed by integer id, and Vector3 and Quaternion have one channel each.
 */
using System.Collections.Generic;
using UnityEngine;

public class ReplayStream
{
    /// <summary>
    /// The type on a key is the model for the segment from that key to the next. The declaration
    /// order ranks the models for CompareTo: None &lt; Const &lt; Linear &lt; Parab &lt; Cubic &lt;
    /// Temp. Only the last key is None (a fixed end) or Temp (a provisional end that the next write
    /// may overwrite).
    /// </summary>
    private enum InterpType
    {
        None,
        Const,
        Linear,
        Parab,
        Cubic,
        Temp,
    }

    /// <summary>
    /// Key structs are values, so a key taken from a list is a copy; every change is read, modified
    /// and stored back through the indexer.
    /// </summary>
    private struct FloatKey
    {
        public float  time   { get; set; }
        public float  value  { get; set; }
        public InterpType type   { get; set; }
    }

    private struct Vec3Key
    {
        public float      time   { get; set; }
        public Vector3    value  { get; set; }
        public InterpType type   { get; set; }
    }

    private struct QuatKey
    {
        public float      time   { get; set; }
        public Quaternion value  { get; set; }
        public InterpType type   { get; set; }
    }

    const float FLOAT_EPSILON = 0.01f;  // Epsilon for interpolation algorithm.
    const float VEC3_EPSILON  = 0.01f;  // Epsilon for interpolation algorithm.
    /// <summary>
    /// Compared against QuatDiffMagnitude, which is a squared distance, so this limit means a
    /// component distance under 0.01.
    /// </summary>
    const float QUAT_EPSILON  = 0.0001f; // Epsilon for interpolation algorithm.
    /// <summary>
    /// A write this close after the last key is dropped, and a read this close to a key returns
    /// that key's value directly.
    /// </summary>
    const float TIME_EPSILON  = 0.001f; // 1ms

    /// <summary>
    /// Each list is sorted by time and gets its first key as soon as it is created, so it is never
    /// empty.
    /// </summary>
    Dictionary<int, List<FloatKey>> m_floatKeysMap;
    List<Vec3Key> m_vec3Keys;
    List<QuatKey> m_quatKeys;

    public ReplayStream()
    {
        m_floatKeysMap = new Dictionary<int, List<FloatKey>>();
        m_vec3Keys     = new List<Vec3Key>();
        m_quatKeys     = new List<QuatKey>();
    }

    /// <summary>
    /// Afterwards ReadVector3 and ReadQuaternion index an empty list and throw, and ReadFloat
    /// throws for any id until samples are written again.
    /// </summary>
    public void Clear()
    {
        m_floatKeysMap.Clear();
        m_vec3Keys.Clear();
        m_quatKeys.Clear();
    }

    /// <summary>
    /// Worked example, a ramp of values 0,1,2,3 at times 0,1,2,3. Key 0 is fixed; no model fits 1
    /// from one key, so key 0 becomes Const and 1 is a fixed key. At 2, Linear through keys 0 and 1
    /// predicts 2, so key 1 becomes Linear and 2 is added as Temp. The value 3 still fits Linear,
    /// so the Temp key moves to time 3, leaving three keys.
    /// </summary>
    public void WriteFloat(int id, float time, float value)
    {
        List<FloatKey> datalist;

        // The first write for an id creates its list.
        if (!m_floatKeysMap.TryGetValue(id, out datalist))
        {
            m_floatKeysMap.Add(id, new List<FloatKey>());
            datalist = m_floatKeysMap[id];
        }

        // The first sample has nothing to fit against, so it becomes a fixed key.
        if (datalist.Count == 0)
        {
            FloatKey newkey = new FloatKey();
            newkey.time = time;
            newkey.value = value;
            newkey.type = InterpType.None;
            datalist.Add(newkey);
            return;
        }

        int idx = datalist.Count - 1;
        // Samples that do not move forward by more than TIME_EPSILON are dropped. This keeps key
        // times strictly increasing and distinct, so the time differences the Coefs helpers divide
        // by are never zero.
        if (time <= datalist[idx].time + TIME_EPSILON)
        {
            return;
        }

        InterpType newtype;

        // A Temp key is only ever appended after another key, so idx - 1 is valid. The sample is
        // tested against keys up to the previous one, with that key's current model as the
        // minimum.
        if (datalist[idx].type == InterpType.Temp)
        {
            newtype = GetFloatExtType(time, value, datalist, idx - 1, datalist[idx - 1].type);

            // The fit kept or raised the previous key's order, so the Temp key slides forward to
            // this sample instead of adding a key.
            if (newtype.CompareTo(datalist[idx - 1].type) >= 0)
            {
                FloatKey newkey = new FloatKey();
                newkey.time = time;
                newkey.value = value;
                newkey.type = InterpType.Temp;
                datalist[idx] = newkey;

                newkey = datalist[idx - 1];
                newkey.type = newtype;
                datalist[idx - 1] = newkey;
                return;
            }

            // The fit fell short, so the Temp key stays as a fixed key at its current time. The
            // sample is then fitted afresh starting from that key.
            FloatKey tmp = datalist[idx];
            tmp.type = InterpType.None;
            datalist[idx] = tmp;
        }

        // Passing Const as minType takes the first model that fits: Const against the last key
        // alone, else the lowest higher order that the earlier keys allow.
        newtype = GetFloatExtType(time, value, datalist, idx, InterpType.Const);

        // Nothing fits, so the last key gets Const, which ReadFloat reads as a straight lerp to
        // the new key. The new key is a fixed end.
        if (newtype == InterpType.None)
        {
            FloatKey tmp = datalist[idx];
            tmp.type = InterpType.Const;
            datalist[idx] = tmp;

            FloatKey newkey = new FloatKey();
            newkey.time = time;
            newkey.value = value;
            newkey.type = InterpType.None;
            datalist.Add(newkey);
        }
        else
        {
            // The fitted model becomes the last key's segment type, and the sample is appended as
            // Temp so that later samples can extend that segment.
            FloatKey tmp = datalist[idx];
            tmp.type = newtype;
            datalist[idx] = tmp;

            FloatKey newkey = new FloatKey();
            newkey.time = time;
            newkey.value = value;
            newkey.type = InterpType.Temp;
            datalist.Add(newkey);
        }
    }

    /// <summary>
    /// Same scheme as WriteFloat for the single Vector3 channel. GetVec3ExtType only yields None,
    /// Const or Linear, so Vector3 keys never carry Parab or Cubic, which matches the cases in
    /// ReadVector3.
    /// </summary>
    public void WriteVector3(float time, Vector3 value)
    {
        if (m_vec3Keys.Count == 0)
        {
            Vec3Key newkey = new Vec3Key();
            newkey.time = time;
            newkey.value = value;
            newkey.type = InterpType.None;
            m_vec3Keys.Add(newkey);
            return;
        }

        int idx = m_vec3Keys.Count - 1;
        if (time <= m_vec3Keys[idx].time + TIME_EPSILON)
        {
            return;
        }

        InterpType newtype;

        if (m_vec3Keys[idx].type == InterpType.Temp)
        {
            newtype = GetVec3ExtType(time, value, m_vec3Keys, idx - 1, m_vec3Keys[idx - 1].type);

            if (newtype.CompareTo(m_vec3Keys[idx - 1].type) >= 0)
            {
                Vec3Key newkey = new Vec3Key();
                newkey.time = time;
                newkey.value = value;
                newkey.type = InterpType.Temp;
                m_vec3Keys[idx] = newkey;

                newkey = m_vec3Keys[idx - 1];
                newkey.type = newtype;
                m_vec3Keys[idx - 1] = newkey;
                return;
            }

            Vec3Key tmp = m_vec3Keys[idx];
            tmp.type = InterpType.None;
            m_vec3Keys[idx] = tmp;
        }

        newtype = GetVec3ExtType(time, value, m_vec3Keys, idx, InterpType.Const);

        if (newtype == InterpType.None)
        {
            Vec3Key tmp = m_vec3Keys[idx];
            tmp.type = InterpType.Const;
            m_vec3Keys[idx] = tmp;

            Vec3Key newkey = new Vec3Key();
            newkey.time = time;
            newkey.value = value;
            newkey.type = InterpType.None;
            m_vec3Keys.Add(newkey);
        }
        else
        {
            Vec3Key tmp = m_vec3Keys[idx];
            tmp.type = newtype;
            m_vec3Keys[idx] = tmp;

            Vec3Key newkey = new Vec3Key();
            newkey.time = time;
            newkey.value = value;
            newkey.type = InterpType.Temp;
            m_vec3Keys.Add(newkey);
        }
    }

    /// <summary>
    /// Same scheme as WriteFloat with fits tested on raw quaternion components, except that a new
    /// sample is fitted against the last key alone (minType None) and the fits use the clamped
    /// Slerp, so every changed rotation stays a key.
    /// </summary>
    public void WriteQuaternion(float time, Quaternion value)
    {
        if(m_quatKeys.Count == 0)
        {
            QuatKey newkey = new QuatKey();
            newkey.time = time;
            newkey.value = value;
            newkey.type = InterpType.None;
            m_quatKeys.Add(newkey);
            return;
        }

        int idx = m_quatKeys.Count - 1;

        if(time <= m_quatKeys[idx].time + TIME_EPSILON)
        {
            return;
        }

        InterpType newtype;

        // A quaternion segment can rise above Const only on this path, because here minType is the
        // previous key's own type rather than None.
        if(m_quatKeys[idx].type == InterpType.Temp)
        {
            newtype = GetQuatExtType(time, value, m_quatKeys, idx - 1, m_quatKeys[idx - 1].type);
            
            if(newtype.CompareTo(m_quatKeys[idx - 1].type) >= 0)
            {
                QuatKey newkey = new QuatKey();
                newkey.time = time;
                newkey.value = value;
                newkey.type = InterpType.Temp;
                m_quatKeys[idx] = newkey;
                
                newkey = m_quatKeys[idx - 1];
                newkey.type = newtype;
                m_quatKeys[idx - 1] = newkey;
                return;
            }

            QuatKey tmp = m_quatKeys[idx];
            tmp.type = InterpType.None;
            m_quatKeys[idx] = tmp;
        }

        newtype = GetQuatExtType(time, value, m_quatKeys, idx, InterpType.None);

        if(newtype == InterpType.None)
        {
            QuatKey tmp = m_quatKeys[idx];
            tmp.type = InterpType.Const;
            m_quatKeys[idx] = tmp;

            QuatKey newkey = new QuatKey();
            newkey.time = time;
            newkey.value = value;
            newkey.type = InterpType.None;
            m_quatKeys.Add(newkey);
        }
        else
        {
            QuatKey tmp = m_quatKeys[idx];
            tmp.type = newtype;
            m_quatKeys[idx] = tmp;

            QuatKey newkey = new QuatKey();
            newkey.time = time;
            newkey.value = value;
            newkey.type = InterpType.Temp;
            m_quatKeys.Add(newkey);
        }
    }

    /// <summary>
    /// Before the first key, or at or after the last key, this returns that end key's value. In
    /// between, it finds the bracketing keys bidx and eidx = bidx + 1. The type of keys[bidx] picks
    /// the model, which is evaluated over eidx and up to three keys before it.
    /// </summary>
    public void ReadFloat(int id, float time, ref float value)
    {
        // The Dictionary indexer throws KeyNotFoundException for an id that was never written.
        List<FloatKey> datalist = m_floatKeysMap[id];

        int bidx = 0;
        int eidx = datalist.Count - 1;
        if (time < datalist[bidx].time)
        {
            value = datalist[bidx].value;
            return;
        }

        if (time >= datalist[eidx].time)
        {
            value = datalist[eidx].value;
            return;
        }

        int midx = 0;
        // Example: with key times 0,1,2,3 and time 1.5, mid 1 moves bidx to 1 and mid 2 moves eidx
        // to 2. That leaves the segment from key 1 to key 2.
        while (eidx - bidx > 1)
        {
            midx = (bidx + eidx) >> 1;
            if (time > datalist[midx].time)
            {
                bidx = midx;
            }
            else
            {
                eidx = midx;
            }
        }

        // Snapping to a key here also keeps time off the end key, where alpha would be 1 and the 1
        // - alpha divisor below would be zero.
        if (Mathf.Abs(datalist[bidx].time - time) < TIME_EPSILON)
        {
            value = datalist[bidx].value;
            return;
        }

        if (Mathf.Abs(datalist[eidx].time - time) < TIME_EPSILON)
        {
            value = datalist[eidx].value;
            return;
        }

        midx = eidx;

        // A type with no case here (None or Temp) leaves value as the caller passed it.
        switch (datalist[bidx].type)
        {
            // Const shares the lerp with Linear, because a Const segment's end key may hold a
            // different value (the no-fit branch in WriteFloat).
            case InterpType.Const:
            case InterpType.Linear:
                {
                    FloatKey key1 = datalist[midx];
                    FloatKey key0 = datalist[midx - 1];

                    float alpha;

                    CoefsLinear(key0.time, key1.time, time, out alpha);
                    value = Mathf.Lerp(key0.value, key1.value, alpha);
                }
                break;
            case InterpType.Parab:
                {
                    FloatKey key2 = datalist[midx];
                    FloatKey key1 = datalist[midx - 1];
                    FloatKey key0 = datalist[midx - 2];

                    float alpha, beta;

                    CoefsParab(key0.time, key1.time, key2.time, time, out alpha, out beta);
                    // The nested lerps expand to (1 - alpha - beta)·key0 + beta·key1 + alpha·key2,
                    // the Lagrange sum. Nesting them lets the same form carry over to Slerp.
                    value = LerpUnclamped(LerpUnclamped(key0.value, key1.value, beta / (1.0f - alpha)), key2.value, alpha);
                }
                break;
            case InterpType.Cubic:
                {
                    FloatKey key3 = datalist[midx];
                    FloatKey key2 = datalist[midx - 1];
                    FloatKey key1 = datalist[midx - 2];
                    FloatKey key0 = datalist[midx - 3];

                    float alpha, beta, gamma;

                    CoefsCubic(key0.time, key1.time, key2.time, key3.time, time, out alpha, out beta, out gamma);
                    // The nested lerps expand to the four-key Lagrange sum, with key0 weighted by
                    // 1 - alpha - beta - gamma.
                    value = LerpUnclamped(LerpUnclamped(LerpUnclamped(key0.value, key1.value, gamma / (1.0f - alpha - beta)), key2.value, beta / (1.0f - alpha)), key3.value, alpha);
                }
                break;
        }
    }

    /// <summary>
    /// Same lookup as ReadFloat on the single Vector3 channel; only Const and Linear segments can
    /// occur. It throws if nothing has been written.
    /// </summary>
    public void ReadVector3(float time, ref Vector3 value)
    {
        int bidx = 0;
        int eidx = m_vec3Keys.Count - 1;
        if (time < m_vec3Keys[bidx].time)
        {
            value = m_vec3Keys[bidx].value;
            return;
        }

        if (time >= m_vec3Keys[eidx].time)
        {
            value = m_vec3Keys[eidx].value;
            return;
        }

        int midx = 0;
        while (eidx - bidx > 1)
        {
            midx = (bidx + eidx) >> 1;
            if (time > m_vec3Keys[midx].time)
            {
                bidx = midx;
            }
            else
            {
                eidx = midx;
            }
        }

        if (Mathf.Abs(m_vec3Keys[bidx].time - time) < TIME_EPSILON)
        {
            value = m_vec3Keys[bidx].value;
            return;
        }

        if (Mathf.Abs(m_vec3Keys[eidx].time - time) < TIME_EPSILON)
        {
            value = m_vec3Keys[eidx].value;
            return;
        }

        midx = eidx;

        switch (m_vec3Keys[bidx].type)
        {
            case InterpType.Const:
            case InterpType.Linear:
                {
                    Vec3Key key1 = m_vec3Keys[midx];
                    Vec3Key key0 = m_vec3Keys[midx - 1];

                    float alpha;

                    CoefsLinear(key0.time, key1.time, time, out alpha);
                    value = Vector3.Lerp(key0.value, key1.value, alpha);
                }
                break;
        }
    }

    /// <summary>
    /// Same lookup as ReadFloat, with Quaternion.Slerp in place of the lerps.
    /// </summary>
    public void ReadQuaternion(float time, ref Quaternion value)
    {
        int bidx = 0;
        int eidx = m_quatKeys.Count - 1;

        if (time < m_quatKeys[bidx].time)
        {
            value = m_quatKeys[bidx].value;
            return;
        }

        if (time >= m_quatKeys[eidx].time)
        {
            value = m_quatKeys[eidx].value;            
            return;
        }
        
        int midx = 0;
        while (eidx - bidx > 1)
        {
            midx = (bidx + eidx) >> 1;
            if (time > m_quatKeys[midx].time)
            {
                bidx = midx;
            }
            else
            {
                eidx = midx;
            }
        }

        if (Mathf.Abs(m_quatKeys[bidx].time - time) < TIME_EPSILON)
        {
            value = m_quatKeys[bidx].value;            
            return;
        }

        if (Mathf.Abs(m_quatKeys[eidx].time - time) < TIME_EPSILON)
        {
            value = m_quatKeys[eidx].value;            
            return;
        }

        midx = eidx;

        switch (m_quatKeys[bidx].type)
        {
            case InterpType.Const:
            case InterpType.Linear:
                {
                    QuatKey key1 = m_quatKeys[midx];
                    QuatKey key0 = m_quatKeys[midx - 1];

                    float alpha;

                    CoefsLinear(key0.time, key1.time, time, out alpha);
                    value = Quaternion.Slerp(key0.value, key1.value, alpha);
                }
                break;

            case InterpType.Parab:
                {
                    QuatKey key2 = m_quatKeys[midx];
                    QuatKey key1 = m_quatKeys[midx - 1];
                    QuatKey key0 = m_quatKeys[midx - 2];

                    float alpha, beta;

                    CoefsParab(key0.time, key1.time, key2.time, time, out alpha, out beta);
                    value = Quaternion.Slerp(Quaternion.Slerp(key0.value, key1.value, beta / (1.0f - alpha)), key2.value, alpha);
                }
                break;
            
            case InterpType.Cubic:
                {
                    QuatKey key3 = m_quatKeys[midx];
                    QuatKey key2 = m_quatKeys[midx - 1];
                    QuatKey key1 = m_quatKeys[midx - 2];
                    QuatKey key0 = m_quatKeys[midx - 3];

                    float alpha, beta, gamma;

                    CoefsCubic(key0.time, key1.time, key2.time, key3.time, time, out alpha, out beta, out gamma);
                    value = Quaternion.Slerp(Quaternion.Slerp(Quaternion.Slerp(key0.value, key1.value, gamma / (1.0f - alpha - beta)), key2.value, beta / (1.0f - alpha)), key3.value, alpha);
                }
                break;
        }
    }

    /// <summary>
    /// Scans every key of every channel for the earliest and latest times. The sentinels start
    /// inverted so that the first key replaces both.
    /// </summary>
    public void GetTimeInterval(out float beg, out float end)
    {
        beg = float.MaxValue;
        end = float.MinValue;
        int i;

        for (i = 0; i < m_vec3Keys.Count; ++i)
        {
            Vec3Key key = m_vec3Keys[i];
            if (key.time < beg)
            {
                beg = key.time;
            }
            if (key.time > end)
            {
                end = key.time;
            }
        }

        for (i = 0; i < m_quatKeys.Count; ++i)
        {
            QuatKey key = m_quatKeys[i];
            if (key.time < beg)
            {
                beg = key.time;
            }
            if (key.time > end)
            {
                end = key.time;
            }
        }

        foreach (KeyValuePair<int, List<FloatKey>> data in m_floatKeysMap)
        {
            for (i = 0; i < data.Value.Count; ++i)
            {
                FloatKey key = data.Value[i];
                if (key.time < beg)
                {
                    beg = key.time;
                }
                if (key.time > end)
                {
                    end = key.time;
                }
            }
        }

        // When there are no keys, the sentinels are still inverted, and both results become 0.
        if (beg > end)
        {
            beg = 0;
            end = 0;
        }
    }

    /// <summary>
    /// Tests models of rising order fitted through keys ending at keys[idx] and extrapolated to
    /// time: Const (keys[idx] alone), Linear (two keys), Parab (three) and Cubic (four). It steps
    /// idx back one key per model and stops once a fitted type reaches minType or the keys run out.
    /// A failed test keeps the last type that did fit, so None means that nothing fitted.
    /// </summary>
    private static InterpType GetFloatExtType(float time, float value, List<FloatKey> keys, int idx, InterpType minType)
    {
        InterpType type = InterpType.None;

        FloatKey key1 = keys[idx--];

        if (Mathf.Abs(key1.value - value) < FLOAT_EPSILON)
        {
            type = InterpType.Const;
        }

        // Stops once no earlier key remains or the result already meets minType.
        if (idx < 0 || type.CompareTo(minType) >= 0)
        {
            return type;
        }

        FloatKey key0 = keys[idx--];

        float alpha;

        // Here time lies after key1, so alpha exceeds 1 and the lerp extrapolates. Keys at t=1
        // (value 3) and t=2 (value 5) give alpha 2 at time 3, which predicts 7.
        CoefsLinear(key0.time, key1.time, time, out alpha);

        float cvalue = LerpUnclamped(key0.value, key1.value, alpha);

        if (Mathf.Abs(cvalue - value) < FLOAT_EPSILON)
        {
            type = InterpType.Linear;
        }

        if (idx < 0 || type.CompareTo(minType) >= 0)
        {
            return type;
        }

        FloatKey key_1 = keys[idx--];

        float beta;

        // CoefsParab takes the times oldest first, so alpha weights key1 and beta weights key0.
        CoefsParab(key_1.time, key0.time, key1.time, time, out alpha, out beta);

        float cvalue1 = LerpUnclamped(key_1.value, key0.value, beta / (1.0f - alpha));
        cvalue = LerpUnclamped(cvalue1, key1.value, alpha);

        if (Mathf.Abs(cvalue - value) < FLOAT_EPSILON)
        {
            type = InterpType.Parab;
        }

        if (idx < 0 || type.CompareTo(minType) >= 0)
        {
            return type;
        }

        FloatKey key_2 = keys[idx--];

        float gamma;

        // Oldest first again: alpha weights key1, beta key0 and gamma key_1.
        CoefsCubic(key_2.time, key_1.time, key0.time, key1.time, time, out alpha, out beta, out gamma);

        float cvalue2 = LerpUnclamped(key_2.value, key_1.value, gamma / (1.0f - alpha - beta));
        cvalue1 = LerpUnclamped(cvalue2, key0.value, beta / (1.0f - alpha));
        cvalue = LerpUnclamped(cvalue1, key1.value, alpha);

        if (Mathf.Abs(cvalue - value) < FLOAT_EPSILON)
        {
            type = InterpType.Cubic;
        }

        return type;
    }

    /// <summary>
    /// Vector3 counterpart of GetFloatExtType, limited to Const and Linear. A miss is measured as
    /// Euclidean distance against VEC3_EPSILON.
    /// </summary>
    private static InterpType GetVec3ExtType(float time, Vector3 value, List<Vec3Key> keys, int idx, InterpType minType)
    {
        InterpType type = InterpType.None;

        Vec3Key key = keys[idx--];

        if (Vector3.Magnitude(key.value - value) < VEC3_EPSILON)
        {
            type = InterpType.Const;
        }

        if (idx < 0 || type.CompareTo(minType) >= 0)
        {
            return type;
        }

        Vec3Key lastkey = keys[idx--];

        float alpha;

        CoefsLinear(lastkey.time, key.time, time, out alpha);

        if (Vector3.Magnitude(LerpUnclamped(lastkey.value, key.value, alpha) - value) < VEC3_EPSILON)
        {
            type = InterpType.Linear;
        }

        return type;
    }

    /// <summary>
    /// Quaternion counterpart of GetFloatExtType. It measures misses with QuatDiffMagnitude and
    /// extrapolates with nested Slerp calls.
    /// </summary>
    private static InterpType GetQuatExtType(float time, Quaternion value, List<QuatKey> keys, int idx, InterpType minType)
    {
        InterpType type = InterpType.None;

        QuatKey key1 = keys[idx--];
        if (QuatDiffMagnitude(key1.value, value) < QUAT_EPSILON)
        {
            type = InterpType.Const;
        }

        if (idx < 0 || type.CompareTo(minType) >= 0)
        {
            return type;
        }

        QuatKey key0 = keys[idx--];

        float alpha;

        CoefsLinear(key0.time, key1.time, time, out alpha);

        // Since time follows key1, alpha exceeds 1, and Slerp clamps it to 1, so c equals
        // key1.value here.
        Quaternion c = Quaternion.Slerp(key0.value, key1.value, alpha);

        if (QuatDiffMagnitude(c, value) < QUAT_EPSILON)
        {
            type = InterpType.Linear;
        }

        if (idx < 0 || type.CompareTo(minType) >= 0)
        {
            return type;
        }

        QuatKey key_1 = keys[idx--];

        float beta;

        CoefsParab(key_1.time, key0.time, key1.time, time, out alpha, out beta);

        Quaternion c1 = Quaternion.Slerp(key_1.value, key0.value, beta / (1.0f - alpha));

        c = Quaternion.Slerp(c1, key1.value, alpha);

        if (QuatDiffMagnitude(c, value) < QUAT_EPSILON)
        {
            type = InterpType.Parab;
        }

        if (idx < 0 || type.CompareTo(minType) >= 0)
        {
            return type;
        }

        QuatKey key_2 = keys[idx--];

        float gamma;

        CoefsCubic(key_2.time, key_1.time, key0.time, key1.time, time, out alpha, out beta, out gamma);

        Quaternion c2 = Quaternion.Slerp(key_2.value, key_1.value, gamma / (1.0f - alpha - beta));

        c1 = Quaternion.Slerp(c2, key0.value, beta / (1.0f - alpha));

        c = Quaternion.Slerp(c1, key1.value, alpha);

        if (QuatDiffMagnitude(c, value) < QUAT_EPSILON)
        {
            type = InterpType.Cubic;
        }

        return type;
    }

    /// <summary>
    /// Squared Euclidean distance between the raw four components, with no square root. For
    /// example, a difference of 0.005 in x alone gives 0.000025.
    /// </summary>
    private static float QuatDiffMagnitude(Quaternion q1, Quaternion q2)
    {
        float dx = q1.x - q2.x;
        float dy = q1.y - q2.y;
        float dz = q1.z - q2.z;
        float dw = q1.w - q2.w;
        return dx * dx + dy * dy + dz * dz + dw * dw;
    }

    /// <summary>
    /// Returns the weight of the later time t0 in a linear fit; t1 takes 1 - alpha. It is 0 at t1,
    /// 1 at t0, and above 1 past t0.
    /// </summary>
    private static void CoefsLinear(float t1, float t0, float t, out float alpha)
    {
        alpha = (t - t1) / (t0 - t1);
    }

    /// <summary>
    /// Lagrange weights for a parabola through t2 &lt; t1 &lt; t0 (oldest first): alpha for t0,
    /// beta for t1, and 1 - alpha - beta for t2. Example: times 0,1,2 at t=3 give alpha 3 and beta
    /// -3. With values 0,1,4 the nested lerps give 1.5, then 9, matching t².
    /// </summary>
    private static void CoefsParab(float t2, float t1, float t0, float t, out float alpha, out float beta)
    {
        alpha = (t - t1) * (t - t2) / ((t0 - t1) * (t0 - t2));
        beta = (t - t0) * (t - t2) / ((t1 - t0) * (t1 - t2));
    }

    /// <summary>
    /// Same for a cubic, with t3 oldest: alpha for t0, beta for t1, gamma for t2, and t3 takes 1 -
    /// alpha - beta - gamma. Example: times 0,1,2,3 at t=4 give 4, -6, 4 and -1; with values
    /// 0,1,8,27 that predicts 64, matching t³.
    /// </summary>
    private static void CoefsCubic(float t3, float t2, float t1, float t0, float t, out float alpha, out float beta, out float gamma)
    {
        alpha = (t - t1) * (t - t2) * (t - t3) / ((t0 - t1) * (t0 - t2) * (t0 - t3));
        beta = (t - t0) * (t - t2) * (t - t3) / ((t1 - t0) * (t1 - t2) * (t1 - t3));
        gamma = (t - t0) * (t - t1) * (t - t3) / ((t2 - t0) * (t2 - t1) * (t2 - t3));
    }

    /// <summary>
    /// Lerp without clamping t, so a fit can extrapolate past its last key: a=0, b=1, t=2 gives 2.
    /// </summary>
    private static float LerpUnclamped(float a, float b, float t)
    {
        return a + (b - a) * t;
    }

    private static Vector3 LerpUnclamped(Vector3 a, Vector3 b, float t)
    {
        return a + (b - a) * t;
    }
}
