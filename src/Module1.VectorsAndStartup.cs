using System;
using System.Diagnostics;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Threading;

internal partial class Module1
{
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool icf(Vector3D* left, Vector3D* right)
	{
		// Components sit at byte offsets 0, 4 and 8. Equality is exact per component, so 0.1f+0.2f
		// against 0.3f can differ, and a NaN component always makes the result false.
		return *(float*)left == *(float*)right && (*(float*)((byte*)left + 4) == (double)*(float*)((byte*)right + 4) && *(float*)((byte*)left + 8) == (double)*(float*)((byte*)right + 8));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool itg(Vector3D* left, Vector3D* right)
	{
		return *(float*)left == *(float*)right && (*(float*)((byte*)left + 4) == (double)*(float*)((byte*)right + 4) && *(float*)((byte*)left + 8) == (double)*(float*)((byte*)right + 8));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ite(Vector3D* left, float x2, float y2, float z2)
	{
		// Compares the stored components with loose values using the same exact rule as the
		// pointer overloads.
		return *(float*)left == (double)x2 && (*(float*)((byte*)left + 4) == (double)y2 && *(float*)((byte*)left + 8) == (double)z2);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ith(Vector3D* left, Vector3D* right)
	{
		return *(float*)left == *(float*)right && (*(float*)((byte*)left + 4) == (double)*(float*)((byte*)right + 4) && *(float*)((byte*)left + 8) == (double)*(float*)((byte*)right + 8));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool iti(Vector3D* left, Vector3D* right)
	{
		return *(float*)left == *(float*)right && (*(float*)((byte*)left + 4) == (double)*(float*)((byte*)right + 4) && *(float*)((byte*)left + 8) == (double)*(float*)((byte*)right + 8));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool icg(Vector3D* vector, Vector3D* other)
	{
		return *(float*)vector == *(float*)other && (*(float*)((byte*)vector + 4) == (double)*(float*)((byte*)other + 4) && *(float*)((byte*)vector + 8) == (double)*(float*)((byte*)other + 8));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool itl(Vector3D* vector, Vector3D* other)
	{
		return *(float*)vector == *(float*)other && (*(float*)((byte*)vector + 4) == (double)*(float*)((byte*)other + 4) && *(float*)((byte*)vector + 8) == (double)*(float*)((byte*)other + 8));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ich(Vector3D* vector, Vector3D* other)
	{
		// True as soon as any one component differs; a NaN in either vector always makes this
		// true.
		return *(float*)vector != (double)*(float*)other || *(float*)((byte*)vector + 4) != (double)*(float*)((byte*)other + 4) || *(float*)((byte*)vector + 8) != (double)*(float*)((byte*)other + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool itm(Vector3D* vector, Vector3D* other)
	{
		return *(float*)vector != (double)*(float*)other || *(float*)((byte*)vector + 4) != (double)*(float*)((byte*)other + 4) || *(float*)((byte*)vector + 8) != (double)*(float*)((byte*)other + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool itf(Vector3D* vector, float x, float y, float z)
	{
		return *(float*)vector == (double)x && (*(float*)((byte*)vector + 4) == (double)y && *(float*)((byte*)vector + 8) == (double)z);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool itj(Vector3D* vector, Vector3D* other)
	{
		return *(float*)vector == *(float*)other && (*(float*)((byte*)vector + 4) == (double)*(float*)((byte*)other + 4) && *(float*)((byte*)vector + 8) == (double)*(float*)((byte*)other + 8));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool itk(Vector3D* vector, Vector3D* other)
	{
		return *(float*)vector == *(float*)other && (*(float*)((byte*)vector + 4) == (double)*(float*)((byte*)other + 4) && *(float*)((byte*)vector + 8) == (double)*(float*)((byte*)other + 8));
	}

	/// <summary>
	/// Writes in place and returns the same pointer so calls can be chained.
	/// </summary>
	internal static unsafe Vector3D* ici(Vector3D* vector, float x, float y, float z)
	{
		*(float*)vector = x;
		*(float*)((byte*)vector + 4) = y;
		*(float*)((byte*)vector + 8) = z;
		Vector3D* result = vector;
		return result;
	}

	internal static unsafe Vector3D* ici(Vector3D* vector, Vector3D* other)
	{
		*(float*)vector = *(float*)other;
		*(float*)((byte*)vector + 4) = *(float*)((byte*)other + 4);
		*(float*)((byte*)vector + 8) = *(float*)((byte*)other + 8);
		Vector3D* result = vector;
		return result;
	}

	internal static unsafe Vector3D* itn(Vector3D* vector, Vector3D* other)
	{
		*(float*)vector = *(float*)other;
		*(float*)((byte*)vector + 4) = *(float*)((byte*)other + 4);
		*(float*)((byte*)vector + 8) = *(float*)((byte*)other + 8);
		Vector3D* result = vector;
		return result;
	}

	internal static unsafe Vector3D* icj(Vector3D* vector, Vector3D* other)
	{
		*(float*)vector = *(float*)other;
		*(float*)((byte*)vector + 4) = *(float*)((byte*)other + 4);
		*(float*)((byte*)vector + 8) = *(float*)((byte*)other + 8);
		Vector3D* result = vector;
		return result;
	}

	internal static unsafe Vector3D* ito(Vector3D* vector, Vector3D* other)
	{
		*(float*)vector = *(float*)other;
		*(float*)((byte*)vector + 4) = *(float*)((byte*)other + 4);
		*(float*)((byte*)vector + 8) = *(float*)((byte*)other + 8);
		Vector3D* result = vector;
		return result;
	}

	internal static unsafe Vector3D* ick(Vector3D* vector, float x, float y, float z, float scale)
	{
		float scaledX = (float)(x * (double)scale);
		Vector3D* result = vector;
		// Each product is formed in double and narrowed to float, so a product beyond float range
		// becomes infinity instead of throwing.
		ici(vector, scaledX, (float)(y * (double)scale), (float)(z * (double)scale));
		return result;
	}

	internal static unsafe Vector3D* ick(Vector3D* vector, Vector3D* other, float scale)
	{
		float scaledX = (float)(*(float*)other * (double)scale);
		Vector3D* result = vector;
		ici(vector, scaledX, (float)(*(float*)((byte*)other + 4) * (double)scale), (float)(*(float*)((byte*)other + 8) * (double)scale));
		return result;
	}

	internal static unsafe Vector3D* itp(Vector3D* vector, Vector3D* other, float scale)
	{
		float scaledX = (float)(*(float*)other * (double)scale);
		Vector3D* result = vector;
		ici(vector, scaledX, (float)(*(float*)((byte*)other + 4) * (double)scale), (float)(*(float*)((byte*)other + 8) * (double)scale));
		return result;
	}

	/// <summary>
	/// Roles are reversed here: the first argument is only read and the second receives the scaled
	/// copy, which is also what is returned.
	/// </summary>
	internal static unsafe Vector3D* ibr(Vector3D* vector, Vector3D* target, float scale)
	{
		float scaledX = (float)(*(float*)vector * (double)scale);
		Vector3D* result = target;
		ici(target, scaledX, (float)(*(float*)((byte*)vector + 4) * (double)scale), (float)(*(float*)((byte*)vector + 8) * (double)scale));
		return result;
	}

	/// <summary>
	/// Scales in place; the source and destination are the same three floats, so each component is
	/// read before it is overwritten.
	/// </summary>
	internal static unsafe Vector3D* ick(Vector3D* vector, float scale)
	{
		*(float*)vector = (float)(*(float*)vector * (double)scale);
		*(float*)((byte*)vector + 4) = (float)(*(float*)((byte*)vector + 4) * (double)scale);
		*(float*)((byte*)vector + 8) = (float)(*(float*)((byte*)vector + 8) * (double)scale);
		Vector3D* result = vector;
		return result;
	}

	internal static unsafe Vector3D* icl(Vector3D* vector, float scale)
	{
		*(float*)vector = (float)(*(float*)vector * (double)scale);
		*(float*)((byte*)vector + 4) = (float)(*(float*)((byte*)vector + 4) * (double)scale);
		*(float*)((byte*)vector + 8) = (float)(*(float*)((byte*)vector + 8) * (double)scale);
		Vector3D* result = vector;
		return result;
	}

	internal static unsafe Vector3D* icm(Vector3D* vector, float x, float y, float z, float scale)
	{
		// A zero scale throws nothing. A non-zero component becomes plus or minus infinity and a
		// zero component becomes NaN (0/0).
		float dividedX = (float)(x / (double)scale);
		Vector3D* result = vector;
		ici(vector, dividedX, (float)(y / (double)scale), (float)(z / (double)scale));
		return result;
	}

	internal static unsafe Vector3D* icm(Vector3D* vector, Vector3D* other, float scale)
	{
		float dividedX = (float)(*(float*)other / (double)scale);
		Vector3D* result = vector;
		ici(vector, dividedX, (float)(*(float*)((byte*)other + 4) / (double)scale), (float)(*(float*)((byte*)other + 8) / (double)scale));
		return result;
	}

	internal static unsafe Vector3D* itq(Vector3D* vector, Vector3D* other, float scale)
	{
		float dividedX = (float)(*(float*)other / (double)scale);
		Vector3D* result = vector;
		ici(vector, dividedX, (float)(*(float*)((byte*)other + 4) / (double)scale), (float)(*(float*)((byte*)other + 8) / (double)scale));
		return result;
	}

	/// <summary>
	/// As with ibr, the first argument is read and the second is written and returned.
	/// </summary>
	internal static unsafe Vector3D* icn(Vector3D* vector, Vector3D* target, float scale)
	{
		float dividedX = (float)(*(float*)vector / (double)scale);
		Vector3D* result = target;
		ici(target, dividedX, (float)(*(float*)((byte*)vector + 4) / (double)scale), (float)(*(float*)((byte*)vector + 8) / (double)scale));
		return result;
	}

	internal static unsafe Vector3D* icm(Vector3D* vector, float scale)
	{
		*(float*)vector = (float)(*(float*)vector / (double)scale);
		*(float*)((byte*)vector + 4) = (float)(*(float*)((byte*)vector + 4) / (double)scale);
		*(float*)((byte*)vector + 8) = (float)(*(float*)((byte*)vector + 8) / (double)scale);
		Vector3D* result = vector;
		return result;
	}

	internal static unsafe Vector3D* ico(Vector3D* vector, float scale)
	{
		*(float*)vector = (float)(*(float*)vector / (double)scale);
		*(float*)((byte*)vector + 4) = (float)(*(float*)((byte*)vector + 4) / (double)scale);
		*(float*)((byte*)vector + 8) = (float)(*(float*)((byte*)vector + 8) / (double)scale);
		Vector3D* result = vector;
		return result;
	}

	internal static float icp(float x, float y, float z)
	{
		// The sum of squares is narrowed to float before the root is taken, so sums past float
		// range give infinity. For example, (3,4,0) gives 25, then 5.
		return sqrt((float)(x * (double)x + y * (double)y + z * (double)z));
	}

	internal static unsafe float icp(Vector3D* other)
	{
		return sqrt((float)(*(float*)other * (double)*(float*)other + *(float*)((byte*)other + 4) * (double)*(float*)((byte*)other + 4) + *(float*)((byte*)other + 8) * (double)*(float*)((byte*)other + 8)));
	}

	internal static unsafe float itr(Vector3D* other)
	{
		return sqrt((float)(*(float*)other * (double)*(float*)other + *(float*)((byte*)other + 4) * (double)*(float*)((byte*)other + 4) + *(float*)((byte*)other + 8) * (double)*(float*)((byte*)other + 8)));
	}

	internal static unsafe float its(Vector3D* vector)
	{
		return sqrt((float)(*(float*)vector * (double)*(float*)vector + *(float*)((byte*)vector + 4) * (double)*(float*)((byte*)vector + 4) + *(float*)((byte*)vector + 8) * (double)*(float*)((byte*)vector + 8)));
	}

	internal static float icq(float x, float y, float z)
	{
		// Squared length with no root, which is cheaper for comparisons. (3,4,0) gives 25.
		return (float)(x * (double)x + y * (double)y + z * (double)z);
	}

	internal static unsafe float icq(Vector3D* other)
	{
		return (float)(*(float*)other * (double)*(float*)other + *(float*)((byte*)other + 4) * (double)*(float*)((byte*)other + 4) + *(float*)((byte*)other + 8) * (double)*(float*)((byte*)other + 8));
	}

	internal static unsafe float itt(Vector3D* other)
	{
		return (float)(*(float*)other * (double)*(float*)other + *(float*)((byte*)other + 4) * (double)*(float*)((byte*)other + 4) + *(float*)((byte*)other + 8) * (double)*(float*)((byte*)other + 8));
	}

	internal static unsafe float itu(Vector3D* vector)
	{
		return (float)(*(float*)vector * (double)*(float*)vector + *(float*)((byte*)vector + 4) * (double)*(float*)((byte*)vector + 4) + *(float*)((byte*)vector + 8) * (double)*(float*)((byte*)vector + 8));
	}

	internal static unsafe Vector3D* icr(Vector3D* vector, float x, float y, float z)
	{
		Vector3D* result = vector;
		// Divides each component by the length. A zero-length input divides 0 by 0 and leaves
		// every component NaN; there is no guard.
		icm(vector, x, y, z, icp(x, y, z));
		return result;
	}

	internal static unsafe Vector3D* icr(Vector3D* vector, Vector3D* other)
	{
		Vector3D* result = vector;
		icm(vector, other, icp(other));
		return result;
	}

	internal static unsafe Vector3D* itv(Vector3D* vector, Vector3D* other)
	{
		Vector3D* result = vector;
		itq(vector, other, itr(other));
		return result;
	}

	internal static unsafe Vector3D* icr(Vector3D* vector)
	{
		// In-place form: the vector is divided by its own length.
		return icm(vector, its(vector));
	}

	internal static unsafe Vector3D* ics(Vector3D* vector, float x, float y, float z)
	{
		Vector3D* result = vector;
		// Divides by the squared length, not the length, so the result has length 1/|v|. For
		// example, (3,4,0) gives (0.12,0.16,0), which has length 0.2.
		icm(vector, x, y, z, icq(x, y, z));
		return result;
	}

	internal static unsafe Vector3D* ics(Vector3D* vector, Vector3D* other)
	{
		Vector3D* result = vector;
		icm(vector, other, icq(other));
		return result;
	}

	internal static unsafe Vector3D* itw(Vector3D* vector, Vector3D* other)
	{
		Vector3D* result = vector;
		itq(vector, other, itt(other));
		return result;
	}

	internal static unsafe Vector3D* ics(Vector3D* vector)
	{
		return icm(vector, itu(vector));
	}

	internal static unsafe Vector3D* ict(Vector3D* vector, float x, float y, float z)
	{
		Vector3D* result = vector;
		// Negating 0.0 gives -0.0, which still compares equal to 0.0 in the equality helpers
		// above.
		ici(vector, -x, -y, -z);
		return result;
	}

	internal static unsafe Vector3D* ict(Vector3D* vector, Vector3D* other)
	{
		Vector3D* result = vector;
		ici(vector, -*(float*)other, -*(float*)((byte*)other + 4), -*(float*)((byte*)other + 8));
		return result;
	}

	internal static unsafe Vector3D* itx(Vector3D* vector, Vector3D* other)
	{
		Vector3D* result = vector;
		ici(vector, -*(float*)other, -*(float*)((byte*)other + 4), -*(float*)((byte*)other + 8));
		return result;
	}

	internal static unsafe Vector3D* ict(Vector3D* vector)
	{
		*(float*)vector = -*(float*)vector;
		*(float*)((byte*)vector + 4) = -*(float*)((byte*)vector + 4);
		*(float*)((byte*)vector + 8) = -*(float*)((byte*)vector + 8);
		Vector3D* result = vector;
		return result;
	}

	internal static unsafe Vector3D* icu(Vector3D* vector, float x, float y, float z)
	{
		Vector3D* result = vector;
		ici(vector, x, y, z);
		return result;
	}

	internal static unsafe Vector3D* icu(Vector3D* vector, Vector3D* other)
	{
		Vector3D* result = vector;
		ici(vector, *(float*)other, *(float*)((byte*)other + 4), *(float*)((byte*)other + 8));
		return result;
	}

	internal static unsafe Vector3D* ity(Vector3D* vector, Vector3D* other)
	{
		Vector3D* result = vector;
		ici(vector, *(float*)other, *(float*)((byte*)other + 4), *(float*)((byte*)other + 8));
		return result;
	}

	/// <summary>
	/// Copies from the first argument into the second and returns the second.
	/// </summary>
	internal static unsafe Vector3D* itz(Vector3D* vector, Vector3D* target)
	{
		Vector3D* result = target;
		ici(target, *(float*)vector, *(float*)((byte*)vector + 4), *(float*)((byte*)vector + 8));
		return result;
	}

	internal static unsafe Vector3D* icv(Vector3D* vector)
	{
		*(float*)vector = 0.0f;
		*(float*)((byte*)vector + 4) = 0.0f;
		*(float*)((byte*)vector + 8) = 0.0f;
		Vector3D* result = vector;
		return result;
	}

	internal static unsafe void idm(VECTOR3DM* vector)
	{
		float factor;
		float length = hmr(vector);
		// Vectors whose length is exactly 1 or 0 are left untouched. This avoids a needless
		// rescale and keeps a zero vector at zero instead of NaN.
		if (length != 1.0 && length != 0.0)
		{
			// Takes one reciprocal and uses three multiplies in place of three divides. For
			// example, a length of 4 gives a factor of 0.25.
			factor = (float)(1.0 / length);
			*(float*)vector = (float)(*(float*)vector * (double)factor);
			*(float*)((byte*)vector + 4) = (float)(*(float*)((byte*)vector + 4) * (double)factor);
			*(float*)((byte*)vector + 8) = (float)(*(float*)((byte*)vector + 8) * (double)factor);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool idy(VECTOR3DM* vector, VECTOR3DM* rhs)
	{
		bool result;
		if (*(float*)vector == *(float*)rhs && *(float*)((byte*)vector + 4) == (double)*(float*)((byte*)rhs + 4) && *(float*)((byte*)vector + 8) == (double)*(float*)((byte*)rhs + 8))
			result = true;
		else
			result = false;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool iey(VECTOR4D* vector, VECTOR4D* rhs)
	{
		bool result;
		// Same exact rule as the 3D compare, extended to a fourth float at offset 12.
		if (*(float*)vector == *(float*)rhs && *(float*)((byte*)vector + 4) == (double)*(float*)((byte*)rhs + 4) && *(float*)((byte*)vector + 8) == (double)*(float*)((byte*)rhs + 8) && *(float*)((byte*)vector + 12) == (double)*(float*)((byte*)rhs + 12))
			result = true;
		else
			result = false;
		return result;
	}

	internal static unsafe VectorOperations* ifa(VectorOperations* operations)
	{
		return operations;
	}

	internal static unsafe void ifb(VectorOperations* operations)
	{
	}

	internal static unsafe float ifc(VectorOperations* operations, float* first, float* second)
	{
		// Dot product over three floats at offsets 0, 4 and 8. Both pointers must reach at least
		// 12 bytes.
		return (float)(*first * (double)*second + *(float*)((byte*)first + 4) * (double)*(float*)((byte*)second + 4) + *(float*)((byte*)first + 8) * (double)*(float*)((byte*)second + 8));
	}

	internal static unsafe void ifd(VectorOperations* operations, float* vector)
	{
		// There is no zero check. A zero vector yields 1/sqrt(0) = infinity, and 0*infinity leaves
		// NaN in every component.
		float factor = (float)(1.0 / sqrt(ifc(operations, vector, vector)));
		*vector = (float)(*vector * (double)factor);
		*(float*)((byte*)vector + 4) = (float)(*(float*)((byte*)vector + 4) * (double)factor);
		*(float*)((byte*)vector + 8) = (float)(*(float*)((byte*)vector + 8) * (double)factor);
	}

	/// <summary>
	/// Cross product, written component by component. The cross pointer must not alias first or
	/// second, or later components read already overwritten values. For example, (1,0,0) x (0,1,0)
	/// gives (0,0,1).
	/// </summary>
	internal static unsafe void ife(VectorOperations* operations, float* first, float* second, float* cross)
	{
		*cross = (float)(*(float*)((byte*)first + 4) * (double)*(float*)((byte*)second + 8) - *(float*)((byte*)first + 8) * (double)*(float*)((byte*)second + 4));
		*(float*)((byte*)cross + 4) = (float)(*(float*)((byte*)first + 8) * (double)*second - *first * (double)*(float*)((byte*)second + 8));
		*(float*)((byte*)cross + 8) = (float)(*first * (double)*(float*)((byte*)second + 4) - *(float*)((byte*)first + 4) * (double)*second);
	}

	/// <summary>
	/// The offsets are added in double and each sum is narrowed back to float.
	/// </summary>
	internal static unsafe void ifg(VectorOperations* operations, float* vector, double dx, double dy, double dz)
	{
		*vector = (float)(*vector + dx);
		*(float*)((byte*)vector + 4) = (float)(*(float*)((byte*)vector + 4) + dy);
		*(float*)((byte*)vector + 8) = (float)(*(float*)((byte*)vector + 8) + dz);
	}

	internal static unsafe void ifk(VectorOperations* operations, float* vector, double factor)
	{
		*vector = (float)(*vector * factor);
		*(float*)((byte*)vector + 4) = (float)(*(float*)((byte*)vector + 4) * factor);
		*(float*)((byte*)vector + 8) = (float)(*(float*)((byte*)vector + 8) * factor);
	}

	internal static unsafe void ifu(Weapon* weapon)
	{
		// The object handed to iix starts at byte 60, after all the scalar fields below.
		iix((std.ac*)((byte*)weapon + 60));
	}

	internal static unsafe void ifv(Weapon* weapon, float value)
	{
		*(float*)((byte*)weapon + 36) = value;
	}

	internal static unsafe void ifw(Weapon* weapon, float value)
	{
		*(float*)weapon = value;
	}

	internal static unsafe void ifx(Weapon* weapon, float value)
	{
		*(float*)((byte*)weapon + 4) = value;
	}

	internal static unsafe void ify(Weapon* weapon, float value)
	{
		*(float*)((byte*)weapon + 8) = value;
	}

	internal static unsafe void ifz(Weapon* weapon, float value)
	{
		*(float*)((byte*)weapon + 12) = value;
	}

	internal static unsafe float igb(Weapon* weapon)
	{
		return *(float*)weapon;
	}

	internal static unsafe float igc(Weapon* weapon)
	{
		return *(float*)((byte*)weapon + 4);
	}

	internal static unsafe float igd(Weapon* weapon)
	{
		return *(float*)((byte*)weapon + 8);
	}

	internal static unsafe float ige(Weapon* weapon)
	{
		return *(float*)((byte*)weapon + 12);
	}

	internal static unsafe float igg(Weapon* weapon)
	{
		return *(float*)((byte*)weapon + 36);
	}

	/// <summary>
	/// Returns a pointer into the weapon itself, at the four floats starting at offset 40. Writes
	/// through it change the weapon, and it is valid only while the weapon is.
	/// </summary>
	internal static unsafe float* igh(Weapon* weapon)
	{
		return (float*)((byte*)weapon + 40);
	}

	internal static unsafe float igi(Weapon* weapon)
	{
		return *(float*)((byte*)weapon + 56);
	}

	/// <summary>
	/// Copies four floats, so values must reach 16 bytes. The fields fill offsets 40 to 55, and
	/// offset 56 is a separate float.
	/// </summary>
	internal static unsafe void igj(Weapon* weapon, float* values)
	{
		*(float*)((byte*)weapon + 40) = *values;
		*(float*)((byte*)weapon + 44) = *(float*)((byte*)values + 4);
		*(float*)((byte*)weapon + 48) = *(float*)((byte*)values + 8);
		*(float*)((byte*)weapon + 52) = *(float*)((byte*)values + 12);
	}

	internal static unsafe void igk(Weapon* weapon, float value)
	{
		*(float*)((byte*)weapon + 56) = value;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool igl(Weapon* weapon)
	{
		// Reads the raw byte at offset 33, so any non-zero value counts as true, not only 1.
		return *((byte*)weapon + 33) != 0;
	}

	internal static unsafe void igm(Weapon* weapon, [MarshalAs(UnmanagedType.U1)] bool value)
	{
		*(bool*)((byte*)weapon + 33) = value;
	}

	/// <summary>
	/// The flags at offsets 32 and 33 are single bytes packed between the float groups at 16..31
	/// and at 36.
	/// </summary>
	internal static unsafe void ign(Weapon* weapon, [MarshalAs(UnmanagedType.U1)] bool value)
	{
		*(bool*)((byte*)weapon + 32) = value;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool igo(Weapon* weapon)
	{
		return *((byte*)weapon + 32) != 0;
	}

	/// <summary>
	/// Four floats go to offsets 16 to 28. The source must hold 16 bytes.
	/// </summary>
	internal static unsafe void igp(Weapon* weapon, float* values)
	{
		*(float*)((byte*)weapon + 16) = *values;
		*(float*)((byte*)weapon + 20) = *(float*)((byte*)values + 4);
		*(float*)((byte*)weapon + 24) = *(float*)((byte*)values + 8);
		*(float*)((byte*)weapon + 28) = *(float*)((byte*)values + 12);
	}

	internal static unsafe float* igq(Weapon* weapon)
	{
		return (float*)((byte*)weapon + 16);
	}

	internal static unsafe ZeichenDaten* igr(ZeichenDaten* drawData)
	{
		return drawData;
	}

	internal static unsafe void igs(ZeichenDaten* drawData)
	{
	}

	internal static unsafe void igt(ZeichenDaten* drawData)
	{
		// Per the OpenGL constants, only the colour buffer is cleared and the three vertices form
		// a single triangle in the z = 0 plane. glFlush submits the commands without waiting for
		// them to finish.
		glClear(0x4000u);
		glBegin(4u);
		glVertex3f(-0.5f, -0.5f, 0.0f);
		glVertex3f(0.5f, 0.0f, 0.0f);
		glVertex3f(0.0f, 0.5f, 0.0f);
		glEnd();
		glFlush();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool igu()
	{
		// uint.MaxValue is the one value treated as "no reason stored".
		return __native_dllmain_reason != uint.MaxValue;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool igv()
	{
		return __native_dllmain_reason == 1u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool igw()
	{
		return __native_dllmain_reason == 0u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool igx()
	{
		return __native_vcclrit_reason != uint.MaxValue;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool igy()
	{
		bool result;
		// True when no native reason is stored, when the vcclrit reason is stored, or when the
		// stored reason is neither 1 nor 0 (the Win32 process attach and detach codes).
		if (!igu() || igx() || (!igv() && !igw()))
			result = true;
		else
			result = false;
		return result;
	}

	internal static unsafe int igz(void* cookie)
	{
		GC.KeepAlive(0x7FFFFFFF);
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ihc()
	{
		return (iha() && !cmv) || (ihb() && !cmx && __native_startup_state == __enative_startup_state.__uninitialized);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ihd()
	{
		return cmw;
	}

	internal static void ihf()
	{
		cmn = 0;
	}

	internal static void ihg()
	{
		cmd = 0;
	}

	internal static void ihh()
	{
		cmi = false;
	}

	internal static void ihi()
	{
		cmq = e.Progress.State.Unattempted;
	}

	internal static void ihj()
	{
		cml = e.Progress.State.Unattempted;
	}

	internal static void ihk()
	{
		cmt = e.Progress.State.Unattempted;
	}

	internal static void ihl()
	{
		cmg = e.Progress.State.Unattempted;
	}

	internal static unsafe void ihn(e.LanguageSupport* languageSupport)
	{
		iid((aev*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		ihe();
	}

	[DebuggerStepThrough]
	internal static unsafe void ihr(e.LanguageSupport* languageSupport)
	{
		EventHandler handler;
		iid((aev*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
		// The message names the step that follows, which is registering ihw for the unload events.
		handler = new EventHandler(ihw);
		iln(handler);
	}

	internal static void iht()
	{
		_app_exit_callback();
	}

	internal static unsafe int ihu(void* cookie)
	{
		// Debug.Assert runs only in debug builds. Release builds do not check for the default
		// domain.
		Debug.Assert(AppDomain.CurrentDomain.IsDefaultAppDomain(), "This function must be called in the default domain");
		_exit_callback();
		cmv = false;
		// cng limits _cexit to one run. Startup state is reset to uninitialized and the flag is
		// cleared, so a repeat call skips this block.
		if (cng)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			cng = false;
		}
		cmx = false;
		return 0;
	}

	/// <summary>
	/// PrePrepareMethod and the reliability contract let the handler be prepared ahead of time so
	/// it can run while the domain is being torn down.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	internal static void ihw(object source, EventArgs arguments)
	{
		bool isLast;

		// Runs only when cmn is non-zero. Interlocked.Exchange sets cmd to 1 and lets just the
		// caller that saw 0 through, so repeated unload events do no extra work until ihg clears
		// cmd.
		if (cmn != 0 && Interlocked.Exchange(ref cmd, 1) == 0)
		{
			// The caller that brings cmy to zero also runs ihv. This happens after the exit
			// callback, so the per-domain callback always precedes it.
			isLast = Interlocked.Decrement(ref cmy) == 0;
			iht();
			if (isLast)
				ihv();
		}
	}

	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void ihx(e.LanguageSupport* languageSupport, Exception innerException)
	{
		Exception caught;
		bool isLast;

		try
		{
			// Same countdown as ihw. Any failure is handed to ilm together with innerException
			// instead of escaping.
			isLast = Interlocked.Decrement(ref cmy) == 0;
			iht();
			if (isLast)
				ihv();
		}

		catch (Exception ex)
		{
			caught = ex;
			ilm(innerException, caught);
		}

		catch
		{
			// The untyped catch covers throws not derived from Exception; there is no exception
			// object for them, so null is passed.
			ilm(innerException, null);
		}
	}
}
