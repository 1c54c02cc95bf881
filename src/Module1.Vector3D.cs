internal partial class Module1
{
    /// <summary>
    /// a = v1 − v2. The components are computed before Vector3DSet is called, so a may alias either
    /// input.
    /// </summary>
    internal unsafe static Vector3D* Vector3DDifference(Vector3D* a, Vector3D* v1, Vector3D* v2)
    {
        Vector3DSet(a, (float)((double)v1->x - (double)v2->x), (float)((double)v1->y - (double)v2->y), (float)((double)v1->z - (double)v2->z));
        Vector3D* result = a;
        return result;
    }

    /// <summary>
    /// Same arithmetic and return as Vector3DDifference: a receives v1 − v2. All three differences
    /// are evaluated as arguments before Vector3DSet runs, so a may share storage with v1 or v2.
    /// </summary>
    internal unsafe static Vector3D* Vector3DDifferenceCopy(Vector3D* a, Vector3D* v1, Vector3D* v2)
    {
        // Each difference is taken in double and rounded once to float. For v1=(5,5,5) and
        // v2=(1,2,3), the values passed to Vector3DSet are (4,3,2).
        Vector3DSet(a, (float)((double)v1->x - (double)v2->x), (float)((double)v1->y - (double)v2->y), (float)((double)v1->z - (double)v2->z));
        Vector3D* result = a;
        return result;
    }

    /// <summary>
    /// Writes a − v into b and returns b, while a and v are only read. For a=(1,1,1) and v=(0,1,2),
    /// b becomes (1,0,-1). The differences are computed before Vector3DSet, so b may alias a or v.
    /// </summary>
    internal unsafe static Vector3D* Vector3DSubtracted(Vector3D* a, Vector3D* b, Vector3D* v)
    {
        Vector3DSet(b, (float)((double)a->x - (double)v->x), (float)((double)a->y - (double)v->y), (float)((double)a->z - (double)v->z));
        Vector3D* result = b;
        return result;
    }

    /// <summary>
    /// Same computation as Vector3DSubtracted, b = a − v. It returns b itself rather than whatever
    /// Vector3DSet gives back.
    /// </summary>
    internal unsafe static Vector3D* Vector3DSubtractedCopy(Vector3D* a, Vector3D* b, Vector3D* v)
    {
        Vector3DSet(b, (float)((double)a->x - (double)v->x), (float)((double)a->y - (double)v->y), (float)((double)a->z - (double)v->z));
        Vector3D* result = b;
        return result;
    }

    /// <summary>
    /// Subtracts the scalars from a in place, component by component. Each assignment reads only
    /// the component it writes, so the order of the three lines does not matter. a=(4,4,4) minus
    /// (1,2,3) leaves (3,2,1).
    /// </summary>
    internal unsafe static Vector3D* Vector3DSubtract(Vector3D* a, float x, float y, float z)
    {
        a->x = (float)((double)a->x - (double)x);
        a->y = (float)((double)a->y - (double)y);
        a->z = (float)((double)a->z - (double)z);
        Vector3D* result = a;
        return result;
    }

    /// <summary>
    /// In-place a −= v, written field by field without Vector3DSet. Each assignment reads a-&gt;x
    /// and v-&gt;x before storing. Passing the same vector as a and v therefore yields (0,0,0) for
    /// finite components, not a partly updated mix.
    /// </summary>
    internal unsafe static Vector3D* Vector3DSubtract(Vector3D* a, Vector3D* v)
    {
        a->x = (float)((double)a->x - (double)v->x);
        a->y = (float)((double)a->y - (double)v->y);
        a->z = (float)((double)a->z - (double)v->z);
        Vector3D* result = a;
        return result;
    }

    /// <summary>
    /// Same in-place a −= v as Vector3DSubtract(a, v); returns a.
    /// </summary>
    internal unsafe static Vector3D* Vector3DSubtractCopy(Vector3D* a, Vector3D* v)
    {
        a->x = (float)((double)a->x - (double)v->x);
        a->y = (float)((double)a->y - (double)v->y);
        a->z = (float)((double)a->z - (double)v->z);
        Vector3D* result = a;
        return result;
    }

    /// <summary>
    /// Same as Vector3DSubtract(a, v): a is overwritten with a − v and returned.
    /// </summary>
    internal unsafe static Vector3D* Vector3DSubtractAssign(Vector3D* a, Vector3D* v)
    {
        a->x = (float)((double)a->x - (double)v->x);
        a->y = (float)((double)a->y - (double)v->y);
        a->z = (float)((double)a->z - (double)v->z);
        Vector3D* result = a;
        return result;
    }

    /// <summary>
    /// Another in-place a −= v with the same per-component rounding to float.
    /// </summary>
    internal unsafe static Vector3D* Vector3DSubtractAssignCopy(Vector3D* a, Vector3D* v)
    {
        a->x = (float)((double)a->x - (double)v->x);
        a->y = (float)((double)a->y - (double)v->y);
        a->z = (float)((double)a->z - (double)v->z);
        Vector3D* result = a;
        return result;
    }

    /// <summary>
    /// Reverses the operand order of Vector3DSubtract(a,x,y,z), so a becomes (x,y,z) − a. With
    /// a=(1,2,3) and (5,5,5) the result is (4,3,2), where Vector3DSubtract would give (-4,-3,-2).
    /// </summary>
    internal unsafe static Vector3D* Vector3DSubtractFrom(Vector3D* a, float x, float y, float z)
    {
        a->x = (float)((double)x - (double)a->x);
        a->y = (float)((double)y - (double)a->y);
        a->z = (float)((double)z - (double)a->z);
        Vector3D* result = a;
        return result;
    }

    /// <summary>
    /// a = v − a in place, the opposite sign of Vector3DSubtract(a, v).
    /// </summary>
    internal unsafe static Vector3D* Vector3DSubtractFrom(Vector3D* a, Vector3D* v)
    {
        // Each line reads both operands before the store. When a and v are the same vector, every
        // finite component therefore becomes zero.
        a->x = (float)((double)v->x - (double)a->x);
        a->y = (float)((double)v->y - (double)a->y);
        a->z = (float)((double)v->z - (double)a->z);
        Vector3D* result = a;
        return result;
    }

    /// <summary>
    /// Same in-place a = v − a as the Vector3DSubtractFrom(a, v) overload, returning a.
    /// </summary>
    internal unsafe static Vector3D* Vector3DSubtractFromCopy(Vector3D* a, Vector3D* v)
    {
        a->x = (float)((double)v->x - (double)a->x);
        a->y = (float)((double)v->y - (double)a->y);
        a->z = (float)((double)v->z - (double)a->z);
        Vector3D* result = a;
        return result;
    }

    /// <summary>
    /// Two floats multiply exactly in double, so only the additions and the final cast to float
    /// round. Example: (1,2,3)·(4,5,6) = 4+10+18 = 32. The result is 0 for perpendicular inputs and
    /// negative when they point more than 90° apart.
    /// </summary>
    internal static float Vector3DDot(float x1, float y1, float z1, float x2, float y2, float z2)
    {
        float result = (float)((double)x1 * (double)x2 + (double)y1 * (double)y2 + (double)z1 * (double)z2);
        return result;
    }

    /// <summary>
    /// Dot product of the scalar triple with v2, which is only read.
    /// </summary>
    internal unsafe static float Vector3DDot(float x1, float y1, float z1, Vector3D* v2)
    {
        float result = (float)((double)x1 * (double)v2->x + (double)y1 * (double)v2->y + (double)z1 * (double)v2->z);
        return result;
    }

    /// <summary>
    /// Same arithmetic as Vector3DDot(x1,y1,z1,v2).
    /// </summary>
    internal unsafe static float Vector3DDotCopy(float x1, float y1, float z1, Vector3D* v2)
    {
        float result = (float)((double)x1 * (double)v2->x + (double)y1 * (double)v2->y + (double)z1 * (double)v2->z);
        return result;
    }

    /// <summary>
    /// Mirrors Vector3DDot(x1,y1,z1,v2) with the operands swapped. Multiplication commutes and the
    /// sum runs in the same x, y, z order, so the value is identical.
    /// </summary>
    internal unsafe static float Vector3DDot(Vector3D* v1, float x2, float y2, float z2)
    {
        float result = (float)((double)v1->x * (double)x2 + (double)v1->y * (double)y2 + (double)v1->z * (double)z2);
        return result;
    }

    /// <summary>
    /// Dot product of two vectors read through pointers. v1 and v2 may be the same vector, which
    /// gives the sum of its squared components.
    /// </summary>
    internal unsafe static float Vector3DDot(Vector3D* v1, Vector3D* v2)
    {
        float result = (float)((double)v1->x * (double)v2->x + (double)v1->y * (double)v2->y + (double)v1->z * (double)v2->z);
        return result;
    }

    /// <summary>
    /// Same computation as Vector3DDot(v1, v2).
    /// </summary>
    internal unsafe static float Vector3DDotCopy(Vector3D* v1, Vector3D* v2)
    {
        float result = (float)((double)v1->x * (double)v2->x + (double)v1->y * (double)v2->y + (double)v1->z * (double)v2->z);
        return result;
    }

    /// <summary>
    /// Same computation as Vector3DDot(v1, x2, y2, z2).
    /// </summary>
    internal unsafe static float Vector3DDotCopy(Vector3D* v1, float x2, float y2, float z2)
    {
        float result = (float)((double)v1->x * (double)x2 + (double)v1->y * (double)y2 + (double)v1->z * (double)z2);
        return result;
    }

    /// <summary>
    /// Same dot product of two vectors, summed in double and rounded once.
    /// </summary>
    internal unsafe static float Vector3DDotCopy2(Vector3D* v1, Vector3D* v2)
    {
        float result = (float)((double)v1->x * (double)v2->x + (double)v1->y * (double)v2->y + (double)v1->z * (double)v2->z);
        return result;
    }

    /// <summary>
    /// Same dot product as Vector3DDot(v1, v2).
    /// </summary>
    internal unsafe static float Vector3DDotCopy3(Vector3D* v1, Vector3D* v2)
    {
        float result = (float)((double)v1->x * (double)v2->x + (double)v1->y * (double)v2->y + (double)v1->z * (double)v2->z);
        return result;
    }

    /// <summary>
    /// Returns the scalar dot product of a and v, not a vector, and writes neither. The arithmetic
    /// matches Vector3DDot(v1, v2).
    /// </summary>
    internal unsafe static float Vector3DMultiplied(Vector3D* a, Vector3D* v)
    {
        float result = (float)((double)a->x * (double)v->x + (double)a->y * (double)v->y + (double)a->z * (double)v->z);
        return result;
    }

    /// <summary>
    /// Same dot product as Vector3DMultiplied.
    /// </summary>
    internal unsafe static float Vector3DMultipliedCopy(Vector3D* a, Vector3D* v)
    {
        float result = (float)((double)a->x * (double)v->x + (double)a->y * (double)v->y + (double)a->z * (double)v->z);
        return result;
    }

    /// <summary>
    /// Dot product of a with the scalar triple; a is only read.
    /// </summary>
    internal unsafe static float Vector3DDotCopy2(Vector3D* a, float x, float y, float z)
    {
        float result = (float)((double)a->x * (double)x + (double)a->y * (double)y + (double)a->z * (double)z);
        return result;
    }

    /// <summary>
    /// Same dot product as Vector3DMultiplied.
    /// </summary>
    internal unsafe static float Vector3DMultipliedCopy2(Vector3D* a, Vector3D* v)
    {
        float result = (float)((double)a->x * (double)v->x + (double)a->y * (double)v->y + (double)a->z * (double)v->z);
        return result;
    }

    /// <summary>
    /// Same dot product as Vector3DMultiplied.
    /// </summary>
    internal unsafe static float Vector3DMultipliedCopy3(Vector3D* a, Vector3D* v)
    {
        float result = (float)((double)a->x * (double)v->x + (double)a->y * (double)v->y + (double)a->z * (double)v->z);
        return result;
    }

    /// <summary>
    /// Stores the cross product of two scalar triples into a and returns a. For (1,0,0)×(0,1,0) the
    /// components are (0·0−0·1, 0·0−1·0, 1·1−0·0) = (0,0,1). Swapping the two triples negates every
    /// component.
    /// </summary>
    internal unsafe static Vector3D* Vector3DCross(Vector3D* a, float x1, float y1, float z1, float x2, float y2, float z2)
    {
        Vector3DSet(a, (float)((double)y1 * (double)z2 - (double)z1 * (double)y2), (float)((double)z1 * (double)x2 - (double)x1 * (double)z2), (float)((double)x1 * (double)y2 - (double)y1 * (double)x2));
        Vector3D* result = a;
        return result;
    }

    /// <summary>
    /// a = (x1,y1,z1)×v2. The components are computed before Vector3DSet runs, so a may be the same
    /// vector as v2.
    /// </summary>
    internal unsafe static Vector3D* Vector3DCross(Vector3D* a, float x1, float y1, float z1, Vector3D* v2)
    {
        Vector3DSet(a, (float)((double)y1 * (double)v2->z - (double)z1 * (double)v2->y), (float)((double)z1 * (double)v2->x - (double)x1 * (double)v2->z), (float)((double)x1 * (double)v2->y - (double)y1 * (double)v2->x));
        Vector3D* result = a;
        return result;
    }

    /// <summary>
    /// Same as Vector3DCross(a, x1, y1, z1, v2).
    /// </summary>
    internal unsafe static Vector3D* Vector3DCrossCopy(Vector3D* a, float x1, float y1, float z1, Vector3D* v2)
    {
        Vector3DSet(a, (float)((double)y1 * (double)v2->z - (double)z1 * (double)v2->y), (float)((double)z1 * (double)v2->x - (double)x1 * (double)v2->z), (float)((double)x1 * (double)v2->y - (double)y1 * (double)v2->x));
        Vector3D* result = a;
        return result;
    }

    /// <summary>
    /// a = v1×(x2,y2,z2). Because all components are evaluated before Vector3DSet, a may be v1
    /// itself.
    /// </summary>
    internal unsafe static Vector3D* Vector3DCross(Vector3D* a, Vector3D* v1, float x2, float y2, float z2)
    {
        Vector3DSet(a, (float)((double)v1->y * (double)z2 - (double)v1->z * (double)y2), (float)((double)v1->z * (double)x2 - (double)v1->x * (double)z2), (float)((double)v1->x * (double)y2 - (double)v1->y * (double)x2));
        Vector3D* result = a;
        return result;
    }

    /// <summary>
    /// a = v1×v2. Every argument is evaluated before Vector3DSet runs, so a may be the same vector
    /// as v1 or v2.
    /// </summary>
    internal unsafe static Vector3D* Vector3DCross(Vector3D* a, Vector3D* v1, Vector3D* v2)
    {
        // Each component is a difference of two exact double products, rounded once to float.
        Vector3DSet(a, (float)((double)v1->y * (double)v2->z - (double)v1->z * (double)v2->y), (float)((double)v1->z * (double)v2->x - (double)v1->x * (double)v2->z), (float)((double)v1->x * (double)v2->y - (double)v1->y * (double)v2->x));
        Vector3D* result = a;
        return result;
    }

    /// <summary>
    /// Same as Vector3DCross(a, v1, v2), with the same aliasing allowance.
    /// </summary>
    internal unsafe static Vector3D* Vector3DCrossCopy(Vector3D* a, Vector3D* v1, Vector3D* v2)
    {
        Vector3DSet(a, (float)((double)v1->y * (double)v2->z - (double)v1->z * (double)v2->y), (float)((double)v1->z * (double)v2->x - (double)v1->x * (double)v2->z), (float)((double)v1->x * (double)v2->y - (double)v1->y * (double)v2->x));
        Vector3D* result = a;
        return result;
    }

    /// <summary>
    /// Same as Vector3DCross(a, v1, x2, y2, z2).
    /// </summary>
    internal unsafe static Vector3D* Vector3DCrossCopy(Vector3D* a, Vector3D* v1, float x2, float y2, float z2)
    {
        Vector3DSet(a, (float)((double)v1->y * (double)z2 - (double)v1->z * (double)y2), (float)((double)v1->z * (double)x2 - (double)v1->x * (double)z2), (float)((double)v1->x * (double)y2 - (double)v1->y * (double)x2));
        Vector3D* result = a;
        return result;
    }

    /// <summary>
    /// Same as Vector3DCross(a, v1, v2).
    /// </summary>
    internal unsafe static Vector3D* Vector3DCrossCopy2(Vector3D* a, Vector3D* v1, Vector3D* v2)
    {
        Vector3DSet(a, (float)((double)v1->y * (double)v2->z - (double)v1->z * (double)v2->y), (float)((double)v1->z * (double)v2->x - (double)v1->x * (double)v2->z), (float)((double)v1->x * (double)v2->y - (double)v1->y * (double)v2->x));
        Vector3D* result = a;
        return result;
    }

    /// <summary>
    /// Same as Vector3DCross(a, v1, v2).
    /// </summary>
    internal unsafe static Vector3D* Vector3DCrossCopy3(Vector3D* a, Vector3D* v1, Vector3D* v2)
    {
        Vector3DSet(a, (float)((double)v1->y * (double)v2->z - (double)v1->z * (double)v2->y), (float)((double)v1->z * (double)v2->x - (double)v1->x * (double)v2->z), (float)((double)v1->x * (double)v2->y - (double)v1->y * (double)v2->x));
        Vector3D* result = a;
        return result;
    }

    /// <summary>
    /// b = a×v, with a only read. All components are computed before Vector3DSet, so b may alias a
    /// or v.
    /// </summary>
    internal unsafe static Vector3D* Vector3DCrossed(Vector3D* a, Vector3D* b, Vector3D* v)
    {
        Vector3DSet(b, (float)((double)a->y * (double)v->z - (double)a->z * (double)v->y), (float)((double)a->z * (double)v->x - (double)a->x * (double)v->z), (float)((double)a->x * (double)v->y - (double)a->y * (double)v->x));
        Vector3D* result = b;
        return result;
    }

    /// <summary>
    /// Same as Vector3DCrossed: b = a×v, returning b.
    /// </summary>
    internal unsafe static Vector3D* Vector3DCrossedCopy(Vector3D* a, Vector3D* b, Vector3D* v)
    {
        Vector3DSet(b, (float)((double)a->y * (double)v->z - (double)a->z * (double)v->y), (float)((double)a->z * (double)v->x - (double)a->x * (double)v->z), (float)((double)a->x * (double)v->y - (double)a->y * (double)v->x));
        Vector3D* result = b;
        return result;
    }

    /// <summary>
    /// Overwrites a with a×(x,y,z) and returns the pointer Vector3DSet gives back, not a directly.
    /// With a=(0,1,0) and (1,0,0) the components are (1·0−0·0, 0·1−0·0, 0·0−1·1) = (0,0,-1).
    /// </summary>
    internal unsafe static Vector3D* Vector3DCross(Vector3D* a, float x, float y, float z)
    {
        // All three components read the old a before Vector3DSet is called, so overwriting a cannot
        // feed a new value into a later component.
        Vector3D* result = Vector3DSet(a, (float)((double)a->y * (double)z - (double)a->z * (double)y), (float)((double)a->z * (double)x - (double)a->x * (double)z), (float)((double)a->x * (double)y - (double)a->y * (double)x));
        return result;
    }

    /// <summary>
    /// a = a×v in place, returning what Vector3DSet returns. If v is the same vector as a, each
    /// component is a difference of two equal products, so finite inputs give (0,0,0).
    /// </summary>
    internal unsafe static Vector3D* Vector3DCross(Vector3D* a, Vector3D* v)
    {
        Vector3D* result = Vector3DSet(a, (float)((double)a->y * (double)v->z - (double)a->z * (double)v->y), (float)((double)a->z * (double)v->x - (double)a->x * (double)v->z), (float)((double)a->x * (double)v->y - (double)a->y * (double)v->x));
        return result;
    }

    /// <summary>
    /// Same in-place a = a×v as Vector3DCross(a, v).
    /// </summary>
    internal unsafe static Vector3D* Vector3DCrossCopy(Vector3D* a, Vector3D* v)
    {
        Vector3D* result = Vector3DSet(a, (float)((double)a->y * (double)v->z - (double)a->z * (double)v->y), (float)((double)a->z * (double)v->x - (double)a->x * (double)v->z), (float)((double)a->x * (double)v->y - (double)a->y * (double)v->x));
        return result;
    }

    /// <summary>
    /// Same in-place a = a×v as Vector3DCross(a, v).
    /// </summary>
    internal unsafe static Vector3D* Vector3DCrossAssign(Vector3D* a, Vector3D* v)
    {
        Vector3D* result = Vector3DSet(a, (float)((double)a->y * (double)v->z - (double)a->z * (double)v->y), (float)((double)a->z * (double)v->x - (double)a->x * (double)v->z), (float)((double)a->x * (double)v->y - (double)a->y * (double)v->x));
        return result;
    }

    /// <summary>
    /// Same in-place a = a×v as Vector3DCross(a, v).
    /// </summary>
    internal unsafe static Vector3D* Vector3DCrossAssignCopy(Vector3D* a, Vector3D* v)
    {
        Vector3D* result = Vector3DSet(a, (float)((double)a->y * (double)v->z - (double)a->z * (double)v->y), (float)((double)a->z * (double)v->x - (double)a->x * (double)v->z), (float)((double)a->x * (double)v->y - (double)a->y * (double)v->x));
        return result;
    }

    /// <summary>
    /// Overwrites a with (x,y,z)×a. That is the reverse operand order of Vector3DCross(a,x,y,z), so
    /// the sign flips: a=(0,1,0) with (1,0,0) gives (0,0,1) here and (0,0,-1) from Vector3DCross.
    /// </summary>
    internal unsafe static Vector3D* Vector3DCrossFrom(Vector3D* a, float x, float y, float z)
    {
        // Every component reads the old a before Vector3DSet writes, so no new value feeds into a
        // later component.
        Vector3D* result = Vector3DSet(a, (float)((double)y * (double)a->z - (double)z * (double)a->y), (float)((double)z * (double)a->x - (double)x * (double)a->z), (float)((double)x * (double)a->y - (double)y * (double)a->x));
        return result;
    }

    /// <summary>
    /// a = v×a in place, the negative of Vector3DCross(a, v).
    /// </summary>
    internal unsafe static Vector3D* Vector3DCrossFrom(Vector3D* a, Vector3D* v)
    {
        Vector3D* result = Vector3DSet(a, (float)((double)v->y * (double)a->z - (double)v->z * (double)a->y), (float)((double)v->z * (double)a->x - (double)v->x * (double)a->z), (float)((double)v->x * (double)a->y - (double)v->y * (double)a->x));
        return result;
    }

    /// <summary>
    /// Same in-place a = v×a as Vector3DCrossFrom(a, v).
    /// </summary>
    internal unsafe static Vector3D* Vector3DCrossFromCopy(Vector3D* a, Vector3D* v)
    {
        Vector3D* result = Vector3DSet(a, (float)((double)v->y * (double)a->z - (double)v->z * (double)a->y), (float)((double)v->z * (double)a->x - (double)v->x * (double)a->z), (float)((double)v->x * (double)a->y - (double)v->y * (double)a->x));
        return result;
    }

    /// <summary>
    /// a is the axis here, not the vector being projected. The coefficient of (x,y,z) along a is
    /// passed with a to Vector3DScale.
    /// </summary>
    internal unsafe static Vector3D* Vector3DProject(Vector3D* a, float x, float y, float z)
    {
        // The dot product stays in double and is not rounded before the division.
        double dot = (double)a->x * (double)x + (double)a->y * (double)y + (double)a->z * (double)z;
        // This is the squared length of the axis a. If a is (0,0,0), both values are 0 and 0/0
        // gives NaN, which becomes the coefficient. With a=(2,0,0) and (x,y,z)=(3,4,0): dot 6,
        // squared length 4, coefficient 1.5.
        double lengthSquared = (double)a->x * (double)a->x + (double)a->y * (double)a->y + (double)a->z * (double)a->z;
        // a is both axis and output. The coefficient is fully computed before Vector3DScale is
        // called, so no component of a changes while it is still being read.
        Vector3D* result = Vector3DScale(a, (float)(dot / lengthSquared));
        return result;
    }

    /// <summary>
    /// Same as the scalar overload, with v supplying the vector; v is only read. If v is a itself
    /// and nonzero, dot and squared length come out equal and the coefficient is exactly 1.
    /// </summary>
    internal unsafe static Vector3D* Vector3DProject(Vector3D* a, Vector3D* v)
    {
        double dot = (double)a->x * (double)v->x + (double)a->y * (double)v->y + (double)a->z * (double)v->z;
        double lengthSquared = (double)a->x * (double)a->x + (double)a->y * (double)a->y + (double)a->z * (double)a->z;
        Vector3D* result = Vector3DScale(a, (float)(dot / lengthSquared));
        return result;
    }

    /// <summary>
    /// Same projection as Vector3DProject(a, v): a is the axis and is handed to Vector3DScale.
    /// </summary>
    internal unsafe static Vector3D* Vector3DProjectCopy(Vector3D* a, Vector3D* v)
    {
        double dot = (double)a->x * (double)v->x + (double)a->y * (double)v->y + (double)a->z * (double)v->z;
        double lengthSquared = (double)a->x * (double)a->x + (double)a->y * (double)a->y + (double)a->z * (double)a->z;
        Vector3D* result = Vector3DScale(a, (float)(dot / lengthSquared));
        return result;
    }

    /// <summary>
    /// Computes the cosine as the double dot product over sqrt of the product of the two
    /// Vector3DLengthSquaredCopy2 values. That product is rounded to float before sqrt, so one
    /// above float range becomes infinity, and a finite dot divided by it gives 0. No clamp to [-1,
    /// 1] is applied to the quotient.
    /// </summary>
    internal unsafe static float Vector3DCosine(Vector3D* v1, Vector3D* v2)
    {
        double dot = (double)v1->x * (double)v2->x + (double)v1->y * (double)v2->y + (double)v1->z * (double)v2->z;
        float result = (float)(dot / sqrt((float)((double)Vector3DLengthSquaredCopy2(v1) * (double)Vector3DLengthSquaredCopy2(v2))));
        return result;
    }

    /// <summary>
    /// Same cosine as Vector3DCosine.
    /// </summary>
    internal unsafe static float Vector3DCosineCopy(Vector3D* v1, Vector3D* v2)
    {
        double dot = (double)v1->x * (double)v2->x + (double)v1->y * (double)v2->y + (double)v1->z * (double)v2->z;
        float result = (float)(dot / sqrt((float)((double)Vector3DLengthSquaredCopy2(v1) * (double)Vector3DLengthSquaredCopy2(v2))));
        return result;
    }

    /// <summary>
    /// Same cosine as Vector3DCosine.
    /// </summary>
    internal unsafe static float Vector3DCosineCopy2(Vector3D* v1, Vector3D* v2)
    {
        double dot = (double)v1->x * (double)v2->x + (double)v1->y * (double)v2->y + (double)v1->z * (double)v2->z;
        float result = (float)(dot / sqrt((float)((double)Vector3DLengthSquaredCopy2(v1) * (double)Vector3DLengthSquaredCopy2(v2))));
        return result;
    }

    /// <summary>
    /// Same cosine as Vector3DCosine.
    /// </summary>
    internal unsafe static float Vector3DCosineCopy3(Vector3D* v1, Vector3D* v2)
    {
        double dot = (double)v1->x * (double)v2->x + (double)v1->y * (double)v2->y + (double)v1->z * (double)v2->z;
        float result = (float)(dot / sqrt((float)((double)Vector3DLengthSquaredCopy2(v1) * (double)Vector3DLengthSquaredCopy2(v2))));
        return result;
    }

    /// <summary>
    /// Same cosine as Vector3DCosine, with parameters named a and v; neither is written.
    /// </summary>
    internal unsafe static float Vector3DCosineCopy4(Vector3D* a, Vector3D* v)
    {
        double dot = (double)a->x * (double)v->x + (double)a->y * (double)v->y + (double)a->z * (double)v->z;
        float result = (float)(dot / sqrt((float)((double)Vector3DLengthSquaredCopy2(a) * (double)Vector3DLengthSquaredCopy2(v))));
        return result;
    }

    /// <summary>
    /// Same cosine as Vector3DCosineCopy4.
    /// </summary>
    internal unsafe static float Vector3DCosineCopy5(Vector3D* a, Vector3D* v)
    {
        double dot = (double)a->x * (double)v->x + (double)a->y * (double)v->y + (double)a->z * (double)v->z;
        float result = (float)(dot / sqrt((float)((double)Vector3DLengthSquaredCopy2(a) * (double)Vector3DLengthSquaredCopy2(v))));
        return result;
    }

    /// <summary>
    /// Returns acos of the same quotient Vector3DCosine computes, then rounds the angle to float.
    /// The quotient is not clamped to [-1, 1] before it reaches acos.
    /// </summary>
    internal unsafe static float Vector3DAngle(Vector3D* v1, Vector3D* v2)
    {
        double dot = (double)v1->x * (double)v2->x + (double)v1->y * (double)v2->y + (double)v1->z * (double)v2->z;
        // This is the same cosine as Vector3DCosine, rounded to float before acos, so
        // Vector3DCosine's behaviour on zero or very large vectors carries over to the angle.
        float result = (float)acos((float)(dot / sqrt((float)((double)Vector3DLengthSquaredCopy2(v1) * (double)Vector3DLengthSquaredCopy2(v2)))));
        return result;
    }

    /// <summary>
    /// Same angle computation as Vector3DAngle.
    /// </summary>
    internal unsafe static float Vector3DAngleCopy(Vector3D* v1, Vector3D* v2)
    {
        double dot = (double)v1->x * (double)v2->x + (double)v1->y * (double)v2->y + (double)v1->z * (double)v2->z;
        float result = (float)acos((float)(dot / sqrt((float)((double)Vector3DLengthSquaredCopy2(v1) * (double)Vector3DLengthSquaredCopy2(v2)))));
        return result;
    }

    /// <summary>
    /// Same angle computation as Vector3DAngle.
    /// </summary>
    internal unsafe static float Vector3DAngleCopy2(Vector3D* v1, Vector3D* v2)
    {
        double dot = (double)v1->x * (double)v2->x + (double)v1->y * (double)v2->y + (double)v1->z * (double)v2->z;
        float result = (float)acos((float)(dot / sqrt((float)((double)Vector3DLengthSquaredCopy2(v1) * (double)Vector3DLengthSquaredCopy2(v2)))));
        return result;
    }

    /// <summary>
    /// Same angle computation as Vector3DAngle.
    /// </summary>
    internal unsafe static float Vector3DAngleCopy3(Vector3D* v1, Vector3D* v2)
    {
        double dot = (double)v1->x * (double)v2->x + (double)v1->y * (double)v2->y + (double)v1->z * (double)v2->z;
        float result = (float)acos((float)(dot / sqrt((float)((double)Vector3DLengthSquaredCopy2(v1) * (double)Vector3DLengthSquaredCopy2(v2)))));
        return result;
    }

    /// <summary>
    /// Same angle as Vector3DAngle with parameters named a and v; neither is written.
    /// </summary>
    internal unsafe static float Vector3DAngleCopy4(Vector3D* a, Vector3D* v)
    {
        double dot = (double)a->x * (double)v->x + (double)a->y * (double)v->y + (double)a->z * (double)v->z;
        float result = (float)acos((float)(dot / sqrt((float)((double)Vector3DLengthSquaredCopy2(a) * (double)Vector3DLengthSquaredCopy2(v)))));
        return result;
    }

    /// <summary>
    /// Same angle computation as Vector3DAngleCopy4.
    /// </summary>
    internal unsafe static float Vector3DAngleCopy5(Vector3D* a, Vector3D* v)
    {
        double dot = (double)a->x * (double)v->x + (double)a->y * (double)v->y + (double)a->z * (double)v->z;
        float result = (float)acos((float)(dot / sqrt((float)((double)Vector3DLengthSquaredCopy2(a) * (double)Vector3DLengthSquaredCopy2(v)))));
        return result;
    }

    /// <summary>
    /// Floats widen to double without change, so this is exact equality of the float values with no
    /// tolerance. 0 and -0 compare equal. A NaN component makes != true, so a vector holding NaN is
    /// unequal to every vector, even one with the same bits.
    /// </summary>
    internal static bool Vector3DEquals(float x1, float y1, float z1, float x2, float y2, float z2)
    {
        bool result;
        // Components are checked in x, y, z order. A later component is only examined when the
        // earlier ones match.
        if ((double)x1 != (double)x2)
        {
            result = false;
        }
        else if ((double)y1 != (double)y2)
        {
            result = false;
        }
        else if ((double)z1 != (double)z2)
        {
            result = false;
        }
        else
        {
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Same exact, tolerance-free comparison as the scalar overload, with v2 read through its
    /// pointer; NaN components never match.
    /// </summary>
    internal unsafe static bool Vector3DEquals(float x1, float y1, float z1, Vector3D* v2)
    {
        bool result;
        if ((double)x1 != (double)v2->x)
        {
            result = false;
        }
        else if ((double)y1 != (double)v2->y)
        {
            result = false;
        }
        else if ((double)z1 != (double)v2->z)
        {
            result = false;
        }
        else
        {
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Same comparison as Vector3DEquals(x1, y1, z1, v2).
    /// </summary>
    internal unsafe static bool Vector3DEqualsCopy(float x1, float y1, float z1, Vector3D* v2)
    {
        bool result;
        if ((double)x1 != (double)v2->x)
        {
            result = false;
        }
        else if ((double)y1 != (double)v2->y)
        {
            result = false;
        }
        else if ((double)z1 != (double)v2->z)
        {
            result = false;
        }
        else
        {
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Same exact comparison with the pointer operand first. Equality is symmetric here, so the
    /// argument order does not change the result.
    /// </summary>
    internal unsafe static bool Vector3DEquals(Vector3D* v1, float x2, float y2, float z2)
    {
        bool result;
        if ((double)v1->x != (double)x2)
        {
            result = false;
        }
        else if ((double)v1->y != (double)y2)
        {
            result = false;
        }
        else if ((double)v1->z != (double)z2)
        {
            result = false;
        }
        else
        {
            result = true;
        }
        return result;
    }
}
