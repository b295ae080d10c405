/// <summary>
/// Holds five ShaderLab shader sources as string constants, which together produce a per-object
/// motion blur. The three vector shaders draw geometry into a motion buffer. Each motion pixel
/// stores its direction mapped from [-1,1] to [0,1] in xy, eight times the motion length in z, and
/// an object id in w. Combine copies the scene color and puts the motion buffer's w into the color
/// alpha. Blur then reads the motion buffer to choose a step along each pixel's motion. It uses
/// that alpha and the camera depth to decide which neighbouring samples belong in the average, so
/// both buffers must be filled before it runs.
/// </summary>
internal class EasyflowShaders3
{
	#region Blur
	/// <summary>
	/// Blur is a full-screen pass that rebuilds each pixel's step from the motion buffer. It
	/// computes dir_step = _BlurStep.xy * (xy*2-1) * (z/8), so the stored z is divided back by
	/// eight. For example, a motion texel (1.0, 0.5, 0.25) gives direction (1,0), and the step is
	/// _BlurStep.x times 0.03125. The pass takes five taps of _MainTex: the center and ±1 and ±2
	/// steps. A neighbour counts with weight 1 when its alpha equals the center alpha, or when its
	/// depth is greater than the center depth; otherwise it adds zero. The center always counts, so
	/// the divisor is at least 1, and the output alpha is the center's.
	/// </summary>
	internal const string Blur = @"	
		Shader ""Hidden/EasyflowBlur"" {
			Properties {
				_MainTex (""Base (RGB)"", 2D) = ""white"" {}
				_MotionTex (""Motion (RGB)"", 2D) = ""white"" {}
			}
			SubShader {
				Pass {		
					ZTest Always Cull Off ZWrite Off Fog { Mode off }
			
					Program ""vp"" {
// Vertex combos: 1
//   opengl - ALU: 5 to 5
//   d3d9 - ALU: 13 to 13
SubProgram ""opengl "" {
Keywords { }
Bind ""vertex"" Vertex
Bind ""texcoord"" TexCoord0
""!!ARBvp1.0
# 5 ALU
PARAM c[5] = { program.local[0],
		state.matrix.mvp };
MOV result.texcoord[0], vertex.texcoord[0].xyxy;
DP4 result.position.w, vertex.position, c[4];
DP4 result.position.z, vertex.position, c[3];
DP4 result.position.y, vertex.position, c[2];
DP4 result.position.x, vertex.position, c[1];
END
# 5 instructions, 0 R-regs
""
}

SubProgram ""d3d9 "" {
Keywords { }
Bind ""vertex"" Vertex
Bind ""texcoord"" TexCoord0
Matrix 0 [glstate_matrix_mvp]
Vector 4 [_MainTex_TexelSize]
""vs_2_0
; 13 ALU
def c5, 0.00000000, 1.00000000, 0, 0
dcl_position0 v0
dcl_texcoord0 v1
mov r0.x, c5
slt r0.x, c4.y, r0
max r0.x, -r0, r0
slt r0.x, c5, r0
add r0.y, -r0.x, c5
mul r0.z, v1.y, r0.y
add r0.y, -v1, c5
mad oT0.w, r0.x, r0.y, r0.z
mov oT0.xyz, v1.xyxw
dp4 oPos.w, v0, c3
dp4 oPos.z, v0, c2
dp4 oPos.y, v0, c1
dp4 oPos.x, v0, c0
""
}

SubProgram ""gles "" {
Keywords { }
""!!GLES
#define SHADER_API_GLES 1
#define tex2D texture2D


#ifdef VERTEX
#define gl_ModelViewProjectionMatrix glstate_matrix_mvp
uniform mat4 glstate_matrix_mvp;

varying highp vec4 xlv_TEXCOORD0;

attribute vec4 _glesMultiTexCoord0;
attribute vec4 _glesVertex;
void main ()
{
  highp vec4 tmpvar_1;
  mediump vec2 tmpvar_2;
  tmpvar_2 = _glesMultiTexCoord0.xy;
  tmpvar_1.xy = tmpvar_2;
  mediump vec2 tmpvar_3;
  tmpvar_3 = _glesMultiTexCoord0.xy;
  tmpvar_1.zw = tmpvar_3;
  gl_Position = (gl_ModelViewProjectionMatrix * _glesVertex);
  xlv_TEXCOORD0 = tmpvar_1;
}



#endif
#ifdef FRAGMENT

varying highp vec4 xlv_TEXCOORD0;
uniform sampler2D _MotionTex;
uniform sampler2D _MainTex;
uniform sampler2D _CameraDepthTexture;
uniform highp vec4 _BlurStep;
void main ()
{
  mediump float ref_depth;
  mediump float depth;
  mediump vec4 color;
  mediump vec2 dir_step;
  mediump vec3 motion;
  lowp vec3 tmpvar_1;
  tmpvar_1 = texture2D (_MotionTex, xlv_TEXCOORD0.zw).xyz;
  motion = tmpvar_1;
  motion.xy = ((motion.xy * 2.0) - 1.0);
  highp vec2 tmpvar_2;
  tmpvar_2 = ((_BlurStep.xy * motion.xy) * (motion.z / 8.0));
  dir_step = tmpvar_2;
  mediump vec2 tmpvar_3;
  tmpvar_3 = (dir_step * 2.0);
  lowp vec4 tmpvar_4;
  tmpvar_4 = texture2D (_MainTex, xlv_TEXCOORD0.xy);
  color = tmpvar_4;
  lowp float tmpvar_5;
  tmpvar_5 = texture2D (_CameraDepthTexture, xlv_TEXCOORD0.xy).x;
  depth = tmpvar_5;
  mediump vec4 tmpvar_6;
  tmpvar_6.w = 1.0;
  tmpvar_6.xyz = color.xyz;
  ref_depth = depth;
  mediump float tmpvar_7;
  tmpvar_7 = color.w;
  lowp vec4 tmpvar_8;
  tmpvar_8 = texture2D (_MainTex, (xlv_TEXCOORD0.xy - tmpvar_3));
  color = tmpvar_8;
  lowp float tmpvar_9;
  tmpvar_9 = texture2D (_CameraDepthTexture, (xlv_TEXCOORD0.xy - tmpvar_3)).x;
  depth = tmpvar_9;
  bool tmpvar_10;
  if ((color.w == tmpvar_7)) {
    tmpvar_10 = bool(1);
  } else {
    tmpvar_10 = (depth > ref_depth);
  };
  mediump vec4 tmpvar_11;
  if (tmpvar_10) {
    mediump vec4 tmpvar_12;
    tmpvar_12.w = 1.0;
    tmpvar_12.xyz = color.xyz;
    tmpvar_11 = tmpvar_12;
  } else {
    tmpvar_11 = vec4(0.0, 0.0, 0.0, 0.0);
  };
  mediump vec4 tmpvar_13;
  tmpvar_13 = (tmpvar_6 + tmpvar_11);
  lowp vec4 tmpvar_14;
  tmpvar_14 = texture2D (_MainTex, (xlv_TEXCOORD0.xy - dir_step));
  color = tmpvar_14;
  lowp float tmpvar_15;
  tmpvar_15 = texture2D (_CameraDepthTexture, (xlv_TEXCOORD0.xy - dir_step)).x;
  depth = tmpvar_15;
  bool tmpvar_16;
  if ((color.w == tmpvar_7)) {
    tmpvar_16 = bool(1);
  } else {
    tmpvar_16 = (depth > ref_depth);
  };
  mediump vec4 tmpvar_17;
  if (tmpvar_16) {
    mediump vec4 tmpvar_18;
    tmpvar_18.w = 1.0;
    tmpvar_18.xyz = color.xyz;
    tmpvar_17 = tmpvar_18;
  } else {
    tmpvar_17 = vec4(0.0, 0.0, 0.0, 0.0);
  };
  mediump vec4 tmpvar_19;
  tmpvar_19 = (tmpvar_13 + tmpvar_17);
  lowp vec4 tmpvar_20;
  tmpvar_20 = texture2D (_MainTex, (xlv_TEXCOORD0.xy + dir_step));
  color = tmpvar_20;
  lowp float tmpvar_21;
  tmpvar_21 = texture2D (_CameraDepthTexture, (xlv_TEXCOORD0.xy + dir_step)).x;
  depth = tmpvar_21;
  bool tmpvar_22;
  if ((color.w == tmpvar_7)) {
    tmpvar_22 = bool(1);
  } else {
    tmpvar_22 = (depth > ref_depth);
  };
  mediump vec4 tmpvar_23;
  if (tmpvar_22) {
    mediump vec4 tmpvar_24;
    tmpvar_24.w = 1.0;
    tmpvar_24.xyz = color.xyz;
    tmpvar_23 = tmpvar_24;
  } else {
    tmpvar_23 = vec4(0.0, 0.0, 0.0, 0.0);
  };
  mediump vec4 tmpvar_25;
  tmpvar_25 = (tmpvar_19 + tmpvar_23);
  lowp vec4 tmpvar_26;
  tmpvar_26 = texture2D (_MainTex, (xlv_TEXCOORD0.xy + tmpvar_3));
  color = tmpvar_26;
  lowp float tmpvar_27;
  tmpvar_27 = texture2D (_CameraDepthTexture, (xlv_TEXCOORD0.xy + tmpvar_3)).x;
  depth = tmpvar_27;
  bool tmpvar_28;
  if ((color.w == tmpvar_7)) {
    tmpvar_28 = bool(1);
  } else {
    tmpvar_28 = (depth > ref_depth);
  };
  mediump vec4 tmpvar_29;
  if (tmpvar_28) {
    mediump vec4 tmpvar_30;
    tmpvar_30.w = 1.0;
    tmpvar_30.xyz = color.xyz;
    tmpvar_29 = tmpvar_30;
  } else {
    tmpvar_29 = vec4(0.0, 0.0, 0.0, 0.0);
  };
  mediump vec4 tmpvar_31;
  tmpvar_31 = (tmpvar_25 + tmpvar_29);
  mediump vec4 tmpvar_32;
  tmpvar_32.xyz = (tmpvar_31.xyz / tmpvar_31.w);
  tmpvar_32.w = tmpvar_7;
  gl_FragData[0] = tmpvar_32;
}



#endif""
}

SubProgram ""glesdesktop "" {
Keywords { }
""!!GLES
#define SHADER_API_GLES 1
#define tex2D texture2D


#ifdef VERTEX
#define gl_ModelViewProjectionMatrix glstate_matrix_mvp
uniform mat4 glstate_matrix_mvp;

varying highp vec4 xlv_TEXCOORD0;

attribute vec4 _glesMultiTexCoord0;
attribute vec4 _glesVertex;
void main ()
{
  highp vec4 tmpvar_1;
  mediump vec2 tmpvar_2;
  tmpvar_2 = _glesMultiTexCoord0.xy;
  tmpvar_1.xy = tmpvar_2;
  mediump vec2 tmpvar_3;
  tmpvar_3 = _glesMultiTexCoord0.xy;
  tmpvar_1.zw = tmpvar_3;
  gl_Position = (gl_ModelViewProjectionMatrix * _glesVertex);
  xlv_TEXCOORD0 = tmpvar_1;
}



#endif
#ifdef FRAGMENT

varying highp vec4 xlv_TEXCOORD0;
uniform sampler2D _MotionTex;
uniform sampler2D _MainTex;
uniform sampler2D _CameraDepthTexture;
uniform highp vec4 _BlurStep;
void main ()
{
  mediump float ref_depth;
  mediump float depth;
  mediump vec4 color;
  mediump vec2 dir_step;
  mediump vec3 motion;
  lowp vec3 tmpvar_1;
  tmpvar_1 = texture2D (_MotionTex, xlv_TEXCOORD0.zw).xyz;
  motion = tmpvar_1;
  motion.xy = ((motion.xy * 2.0) - 1.0);
  highp vec2 tmpvar_2;
  tmpvar_2 = ((_BlurStep.xy * motion.xy) * (motion.z / 8.0));
  dir_step = tmpvar_2;
  mediump vec2 tmpvar_3;
  tmpvar_3 = (dir_step * 2.0);
  lowp vec4 tmpvar_4;
  tmpvar_4 = texture2D (_MainTex, xlv_TEXCOORD0.xy);
  color = tmpvar_4;
  lowp float tmpvar_5;
  tmpvar_5 = texture2D (_CameraDepthTexture, xlv_TEXCOORD0.xy).x;
  depth = tmpvar_5;
  mediump vec4 tmpvar_6;
  tmpvar_6.w = 1.0;
  tmpvar_6.xyz = color.xyz;
  ref_depth = depth;
  mediump float tmpvar_7;
  tmpvar_7 = color.w;
  lowp vec4 tmpvar_8;
  tmpvar_8 = texture2D (_MainTex, (xlv_TEXCOORD0.xy - tmpvar_3));
  color = tmpvar_8;
  lowp float tmpvar_9;
  tmpvar_9 = texture2D (_CameraDepthTexture, (xlv_TEXCOORD0.xy - tmpvar_3)).x;
  depth = tmpvar_9;
  bool tmpvar_10;
  if ((color.w == tmpvar_7)) {
    tmpvar_10 = bool(1);
  } else {
    tmpvar_10 = (depth > ref_depth);
  };
  mediump vec4 tmpvar_11;
  if (tmpvar_10) {
    mediump vec4 tmpvar_12;
    tmpvar_12.w = 1.0;
    tmpvar_12.xyz = color.xyz;
    tmpvar_11 = tmpvar_12;
  } else {
    tmpvar_11 = vec4(0.0, 0.0, 0.0, 0.0);
  };
  mediump vec4 tmpvar_13;
  tmpvar_13 = (tmpvar_6 + tmpvar_11);
  lowp vec4 tmpvar_14;
  tmpvar_14 = texture2D (_MainTex, (xlv_TEXCOORD0.xy - dir_step));
  color = tmpvar_14;
  lowp float tmpvar_15;
  tmpvar_15 = texture2D (_CameraDepthTexture, (xlv_TEXCOORD0.xy - dir_step)).x;
  depth = tmpvar_15;
  bool tmpvar_16;
  if ((color.w == tmpvar_7)) {
    tmpvar_16 = bool(1);
  } else {
    tmpvar_16 = (depth > ref_depth);
  };
  mediump vec4 tmpvar_17;
  if (tmpvar_16) {
    mediump vec4 tmpvar_18;
    tmpvar_18.w = 1.0;
    tmpvar_18.xyz = color.xyz;
    tmpvar_17 = tmpvar_18;
  } else {
    tmpvar_17 = vec4(0.0, 0.0, 0.0, 0.0);
  };
  mediump vec4 tmpvar_19;
  tmpvar_19 = (tmpvar_13 + tmpvar_17);
  lowp vec4 tmpvar_20;
  tmpvar_20 = texture2D (_MainTex, (xlv_TEXCOORD0.xy + dir_step));
  color = tmpvar_20;
  lowp float tmpvar_21;
  tmpvar_21 = texture2D (_CameraDepthTexture, (xlv_TEXCOORD0.xy + dir_step)).x;
  depth = tmpvar_21;
  bool tmpvar_22;
  if ((color.w == tmpvar_7)) {
    tmpvar_22 = bool(1);
  } else {
    tmpvar_22 = (depth > ref_depth);
  };
  mediump vec4 tmpvar_23;
  if (tmpvar_22) {
    mediump vec4 tmpvar_24;
    tmpvar_24.w = 1.0;
    tmpvar_24.xyz = color.xyz;
    tmpvar_23 = tmpvar_24;
  } else {
    tmpvar_23 = vec4(0.0, 0.0, 0.0, 0.0);
  };
  mediump vec4 tmpvar_25;
  tmpvar_25 = (tmpvar_19 + tmpvar_23);
  lowp vec4 tmpvar_26;
  tmpvar_26 = texture2D (_MainTex, (xlv_TEXCOORD0.xy + tmpvar_3));
  color = tmpvar_26;
  lowp float tmpvar_27;
  tmpvar_27 = texture2D (_CameraDepthTexture, (xlv_TEXCOORD0.xy + tmpvar_3)).x;
  depth = tmpvar_27;
  bool tmpvar_28;
  if ((color.w == tmpvar_7)) {
    tmpvar_28 = bool(1);
  } else {
    tmpvar_28 = (depth > ref_depth);
  };
  mediump vec4 tmpvar_29;
  if (tmpvar_28) {
    mediump vec4 tmpvar_30;
    tmpvar_30.w = 1.0;
    tmpvar_30.xyz = color.xyz;
    tmpvar_29 = tmpvar_30;
  } else {
    tmpvar_29 = vec4(0.0, 0.0, 0.0, 0.0);
  };
  mediump vec4 tmpvar_31;
  tmpvar_31 = (tmpvar_25 + tmpvar_29);
  mediump vec4 tmpvar_32;
  tmpvar_32.xyz = (tmpvar_31.xyz / tmpvar_31.w);
  tmpvar_32.w = tmpvar_7;
  gl_FragData[0] = tmpvar_32;
}



#endif""
}

}
Program ""fp"" {
// Fragment combos: 1
//   opengl - ALU: 61 to 61, TEX: 11 to 11
//   d3d9 - ALU: 55 to 55, TEX: 11 to 11
SubProgram ""opengl "" {
Keywords { }
Vector 0 [_BlurStep]
SetTexture 0 [_MotionTex] 2D
SetTexture 1 [_MainTex] 2D
SetTexture 2 [_CameraDepthTexture] 2D
""!!ARBfp1.0
OPTION ARB_precision_hint_fastest;
# 61 ALU, 11 TEX
PARAM c[2] = { program.local[0],
		{ 0.125, 1, 0, 2 } };
TEMP R0;
TEMP R1;
TEMP R2;
TEMP R3;
TEMP R4;
TEMP R5;
TEMP R6;
TEMP R7;
TEMP R8;
TEMP R9;
TEX R0.xyz, fragment.texcoord[0].zwzw, texture[0], 2D;
TEX R5, fragment.texcoord[0], texture[1], 2D;
MAD R0.xy, R0, c[1].w, -c[1].y;
MUL R0.z, R0, c[1].x;
MUL R0.xy, R0, c[0];
MUL R0.xy, R0, R0.z;
ADD R0.zw, fragment.texcoord[0].xyxy, -R0.xyxy;
MUL R1.zw, R0.xyxy, c[1].w;
ADD R1.xy, fragment.texcoord[0], -R1.zwzw;
ADD R2.zw, fragment.texcoord[0].xyxy, R1;
ADD R1.zw, fragment.texcoord[0].xyxy, R0.xyxy;
MOV R4.w, c[1].y;
MOV R3.w, c[1].y;
MOV result.color.w, R5;
TEX R6, R1, texture[1], 2D;
TEX R3.x, R1, texture[2], 2D;
TEX R1.x, fragment.texcoord[0], texture[2], 2D;
TEX R0.x, R2.zwzw, texture[2], 2D;
TEX R9, R2.zwzw, texture[1], 2D;
TEX R4.x, R0.zwzw, texture[2], 2D;
TEX R7, R0.zwzw, texture[1], 2D;
TEX R2.x, R1.zwzw, texture[2], 2D;
TEX R8, R1.zwzw, texture[1], 2D;
ADD R0.y, -R5.w, R6.w;
ADD R0.z, -R5.w, R7.w;
ABS R0.w, R0.z;
SLT R0.z, R1.x, R4.x;
CMP R0.w, -R0, c[1].z, c[1].y;
ADD_SAT R0.z, R0.w, R0;
MOV R4.xyz, R7;
CMP R4, -R0.z, R4, c[1].z;
ABS R0.z, R0.y;
SLT R0.y, R1.x, R3.x;
CMP R0.z, -R0, c[1], c[1].y;
MOV R3.xyz, R6;
ADD_SAT R0.y, R0.z, R0;
CMP R3, -R0.y, R3, c[1].z;
ADD R0.y, -R5.w, R8.w;
ABS R0.z, R0.y;
SLT R0.y, R1.x, R2.x;
CMP R0.z, -R0, c[1], c[1].y;
ADD_SAT R0.y, R0.z, R0;
SLT R0.x, R1, R0;
ADD R0.w, -R5, R9;
MOV R6.xyz, R5;
MOV R6.w, c[1].y;
ADD R3, R6, R3;
ADD R3, R3, R4;
MOV R2.w, c[1].y;
MOV R2.xyz, R8;
CMP R2, -R0.y, R2, c[1].z;
ABS R0.y, R0.w;
CMP R0.y, -R0, c[1].z, c[1];
ADD_SAT R1.x, R0.y, R0;
MOV R0.w, c[1].y;
MOV R0.xyz, R9;
CMP R0, -R1.x, R0, c[1].z;
ADD R1, R3, R2;
ADD R0, R1, R0;
RCP R0.w, R0.w;
MUL result.color.xyz, R0, R0.w;
END
# 61 instructions, 10 R-regs
""
}

SubProgram ""d3d9 "" {
Keywords { }
Vector 0 [_BlurStep]
SetTexture 0 [_MotionTex] 2D
SetTexture 1 [_MainTex] 2D
SetTexture 2 [_CameraDepthTexture] 2D
""ps_2_0
; 55 ALU, 11 TEX
dcl_2d s0
dcl_2d s1
dcl_2d s2
def c1, 2.00000000, -1.00000000, 0.12500000, 0.00000000
def c2, 1.00000000, 0.00000000, 0, 0
dcl t0
texld r7, t0, s2
texld r4, t0, s1
mov r0.y, t0.w
mov r0.x, t0.z
texld r0, r0, s0
mad_pp r1.xy, r0, c1.x, c1.y
mul_pp r0.x, r0.z, c1.z
mul r1.xy, r1, c0
mul r3.xy, r1, r0.x
add r0.xy, t0, -r3
mul_pp r2.xy, r3, c1.x
add r1.xy, t0, -r2
add r2.xy, t0, r2
add r3.xy, t0, r3
texld r10, r2, s2
texld r8, r3, s2
texld r6, r0, s1
texld r9, r1, s2
texld r5, r1, s1
texld r1, r0, s2
texld r2, r2, s1
texld r3, r3, s1
add_pp r0.x, -r4.w, r6.w
add_pp r1.x, r7, -r1
abs_pp r0.x, r0
cmp_pp r1.x, r1, c2.y, c2
cmp_pp r0.x, -r0, c2, c2.y
add_pp_sat r0.x, r0, r1
mov_pp r1.xyz, r6
mov_pp r1.w, c2.x
cmp_pp r6, -r0.x, c1.w, r1
add_pp r0.x, -r4.w, r5.w
add_pp r1.x, -r9, r7
abs_pp r0.x, r0
cmp_pp r1.x, r1, c2.y, c2
cmp_pp r0.x, -r0, c2, c2.y
add_pp_sat r0.x, r0, r1
mov_pp r1.w, c2.x
mov_pp r1.xyz, r5
cmp_pp r0, -r0.x, c1.w, r1
mov_pp r1.xyz, r4
mov_pp r1.w, c2.x
add_pp r0, r1, r0
add_pp r1, r0, r6
add_pp r0.x, -r4.w, r3.w
add_pp r4.x, r7, -r8
abs_pp r0.x, r0
cmp_pp r4.x, r4, c2.y, c2
cmp_pp r0.x, -r0, c2, c2.y
add_pp_sat r0.x, r0, r4
mov_pp r3.w, c2.x
cmp_pp r3, -r0.x, c1.w, r3
add_pp r0.x, -r4.w, r2.w
add_pp r4.x, r7, -r10
abs_pp r0.x, r0
cmp_pp r4.x, r4, c2.y, c2
cmp_pp r0.x, -r0, c2, c2.y
add_pp_sat r0.x, r0, r4
mov_pp r2.w, c2.x
cmp_pp r0, -r0.x, c1.w, r2
add_pp r1, r1, r3
add_pp r1, r1, r0
rcp_pp r0.x, r1.w
mov_pp r0.w, r4
mul_pp r0.xyz, r1, r0.x
mov_pp oC0, r0
""
}

SubProgram ""gles "" {
Keywords { }
""!!GLES""
}

SubProgram ""glesdesktop "" {
Keywords { }
""!!GLES""
}

}

#LINE 134

				}
			}

			Fallback Off
		}";
#endregion
	#region Combine
	/// <summary>
	/// Combine outputs the RGB of _MainTex with the alpha taken from _MotionTex.w, which is the
	/// object id written by the vector shaders. Blur relies on that alpha to tell objects apart.
	/// The texture coordinate is duplicated into xy and zw. On D3D9, the vertex program replaces
	/// zw's y with 1-y whenever _MainTex_TexelSize.y is negative. In that case the motion buffer is
	/// sampled flipped while the color buffer is not. Blur's vertex programs follow the same rule.
	/// The ARB and D3D9 fragment programs add 1e-7 to the alpha, while the GLES and Flash ones add
	/// 0.
	/// </summary>
	internal const string Combine = @"		
		Shader ""Hidden/EasyflowCombine"" {
			Properties {
				_MainTex (""Base (RGB)"", 2D) = ""white"" {}
				_MotionTex (""Motion (RGB)"", 2D) = ""white"" {}
			}
			SubShader {
				Pass {		
					ZTest Always Cull Off ZWrite Off Fog { Mode off }
			
					Program ""vp"" {
// Vertex combos: 1
//   opengl - ALU: 5 to 5
//   d3d9 - ALU: 13 to 13
SubProgram ""opengl "" {
Keywords { }
Bind ""vertex"" Vertex
Bind ""texcoord"" TexCoord0
""!!ARBvp1.0
# 5 ALU
PARAM c[5] = { program.local[0],
		state.matrix.mvp };
MOV result.texcoord[0], vertex.texcoord[0].xyxy;
DP4 result.position.w, vertex.position, c[4];
DP4 result.position.z, vertex.position, c[3];
DP4 result.position.y, vertex.position, c[2];
DP4 result.position.x, vertex.position, c[1];
END
# 5 instructions, 0 R-regs
""
}

SubProgram ""d3d9 "" {
Keywords { }
Bind ""vertex"" Vertex
Bind ""texcoord"" TexCoord0
Matrix 0 [glstate_matrix_mvp]
Vector 4 [_MainTex_TexelSize]
""vs_2_0
; 13 ALU
def c5, 0.00000000, 1.00000000, 0, 0
dcl_position0 v0
dcl_texcoord0 v1
mov r0.x, c5
slt r0.x, c4.y, r0
max r0.x, -r0, r0
slt r0.x, c5, r0
add r0.y, -r0.x, c5
mul r0.z, v1.y, r0.y
add r0.y, -v1, c5
mad oT0.w, r0.x, r0.y, r0.z
mov oT0.xyz, v1.xyxw
dp4 oPos.w, v0, c3
dp4 oPos.z, v0, c2
dp4 oPos.y, v0, c1
dp4 oPos.x, v0, c0
""
}

SubProgram ""gles "" {
Keywords { }
""!!GLES
#define SHADER_API_GLES 1
#define tex2D texture2D


#ifdef VERTEX
#define gl_ModelViewProjectionMatrix glstate_matrix_mvp
uniform mat4 glstate_matrix_mvp;

varying highp vec4 xlv_TEXCOORD0;

attribute vec4 _glesMultiTexCoord0;
attribute vec4 _glesVertex;
void main ()
{
  highp vec4 tmpvar_1;
  mediump vec2 tmpvar_2;
  tmpvar_2 = _glesMultiTexCoord0.xy;
  tmpvar_1.xy = tmpvar_2;
  mediump vec2 tmpvar_3;
  tmpvar_3 = _glesMultiTexCoord0.xy;
  tmpvar_1.zw = tmpvar_3;
  gl_Position = (gl_ModelViewProjectionMatrix * _glesVertex);
  xlv_TEXCOORD0 = tmpvar_1;
}



#endif
#ifdef FRAGMENT

varying highp vec4 xlv_TEXCOORD0;
uniform sampler2D _MotionTex;
uniform sampler2D _MainTex;
void main ()
{
  mediump vec4 tmpvar_1;
  lowp vec4 tmpvar_2;
  tmpvar_2.xyz = texture2D (_MainTex, xlv_TEXCOORD0.xy).xyz;
  tmpvar_2.w = (texture2D (_MotionTex, xlv_TEXCOORD0.zw).w + 0.0);
  tmpvar_1 = tmpvar_2;
  gl_FragData[0] = tmpvar_1;
}



#endif""
}

SubProgram ""glesdesktop "" {
Keywords { }
""!!GLES
#define SHADER_API_GLES 1
#define tex2D texture2D


#ifdef VERTEX
#define gl_ModelViewProjectionMatrix glstate_matrix_mvp
uniform mat4 glstate_matrix_mvp;

varying highp vec4 xlv_TEXCOORD0;

attribute vec4 _glesMultiTexCoord0;
attribute vec4 _glesVertex;
void main ()
{
  highp vec4 tmpvar_1;
  mediump vec2 tmpvar_2;
  tmpvar_2 = _glesMultiTexCoord0.xy;
  tmpvar_1.xy = tmpvar_2;
  mediump vec2 tmpvar_3;
  tmpvar_3 = _glesMultiTexCoord0.xy;
  tmpvar_1.zw = tmpvar_3;
  gl_Position = (gl_ModelViewProjectionMatrix * _glesVertex);
  xlv_TEXCOORD0 = tmpvar_1;
}



#endif
#ifdef FRAGMENT

varying highp vec4 xlv_TEXCOORD0;
uniform sampler2D _MotionTex;
uniform sampler2D _MainTex;
void main ()
{
  mediump vec4 tmpvar_1;
  lowp vec4 tmpvar_2;
  tmpvar_2.xyz = texture2D (_MainTex, xlv_TEXCOORD0.xy).xyz;
  tmpvar_2.w = (texture2D (_MotionTex, xlv_TEXCOORD0.zw).w + 0.0);
  tmpvar_1 = tmpvar_2;
  gl_FragData[0] = tmpvar_1;
}



#endif""
}

SubProgram ""flash "" {
Keywords { }
Bind ""vertex"" Vertex
Bind ""texcoord"" TexCoord0
Matrix 0 [glstate_matrix_mvp]
""agal_vs
[bc]
aaaaaaaaaaaaapaeadaaaaeeaaaaaaaaaaaaaaaaaaaaaaaa mov v0, a3.xyxy
bdaaaaaaaaaaaiadaaaaaaoeaaaaaaaaadaaaaoeabaaaaaa dp4 o0.w, a0, c3
bdaaaaaaaaaaaeadaaaaaaoeaaaaaaaaacaaaaoeabaaaaaa dp4 o0.z, a0, c2
bdaaaaaaaaaaacadaaaaaaoeaaaaaaaaabaaaaoeabaaaaaa dp4 o0.y, a0, c1
bdaaaaaaaaaaabadaaaaaaoeaaaaaaaaaaaaaaoeabaaaaaa dp4 o0.x, a0, c0
""
}

}
Program ""fp"" {
// Fragment combos: 1
//   opengl - ALU: 3 to 3, TEX: 2 to 2
//   d3d9 - ALU: 4 to 4, TEX: 2 to 2
SubProgram ""opengl "" {
Keywords { }
SetTexture 0 [_MainTex] 2D
SetTexture 1 [_MotionTex] 2D
""!!ARBfp1.0
OPTION ARB_precision_hint_fastest;
# 3 ALU, 2 TEX
PARAM c[1] = { { 1e-007 } };
TEMP R0;
TEX R0.w, fragment.texcoord[0].zwzw, texture[1], 2D;
TEX result.color.xyz, fragment.texcoord[0], texture[0], 2D;
ADD result.color.w, R0, c[0].x;
END
# 3 instructions, 1 R-regs
""
}

SubProgram ""d3d9 "" {
Keywords { }
SetTexture 0 [_MainTex] 2D
SetTexture 1 [_MotionTex] 2D
""ps_2_0
; 4 ALU, 2 TEX
dcl_2d s0
dcl_2d s1
def c0, 0.00000010, 0, 0, 0
dcl t0
mov r0.y, t0.w
mov r0.x, t0.z
texld r1, r0, s1
texld r0, t0, s0
add r0.w, r1, c0.x
mov_pp oC0, r0
""
}

SubProgram ""gles "" {
Keywords { }
""!!GLES""
}

SubProgram ""glesdesktop "" {
Keywords { }
""!!GLES""
}

SubProgram ""flash "" {
Keywords { }
SetTexture 0 [_MainTex] 2D
SetTexture 1 [_MotionTex] 2D
""agal_ps
c0 0.0 0.0 0.0 0.0
[bc]
aaaaaaaaaaaaacacaaaaaappaeaaaaaaaaaaaaaaaaaaaaaa mov r0.y, v0.w
aaaaaaaaaaaaabacaaaaaakkaeaaaaaaaaaaaaaaaaaaaaaa mov r0.x, v0.z
ciaaaaaaabaaapacaaaaaafeacaaaaaaabaaaaaaafaababb tex r1, r0.xyyy, s1 <2d wrap linear point>
ciaaaaaaaaaaapacaaaaaaoeaeaaaaaaaaaaaaaaafaababb tex r0, v0, s0 <2d wrap linear point>
abaaaaaaaaaaaiacabaaaappacaaaaaaaaaaaaaaabaaaaaa add r0.w, r1.w, c0.x
aaaaaaaaaaaaapadaaaaaaoeacaaaaaaaaaaaaaaaaaaaaaa mov o0, r0
""
}

}

#LINE 47

				}
			}

			Fallback Off
		}";
#endregion
	#region Vectors
	/// <summary>
	/// Vectors has two subshaders: an opaque one and an alpha-tested cutout one, which discards
	/// fragments whose _MainTex alpha is below _Cutoff (default 0.25). Each vertex is projected
	/// with both _EFLOW_PREV_MATRIX_MVP and _EFLOW_CURR_MATRIX_MVP. After the divide by w, motion
	/// is current minus previous. It is then mixed by _EFLOW_SKINNED with (uv1.x, uv1.y, 0, 1), so
	/// a value of 1 uses the second UV set as motion instead. For example, a motion of (0.03, 0.04)
	/// has length 0.05 and encodes as xy (0.8, 0.9) with z 0.4. The cutout pass clamps z to 1,
	/// while the opaque pass does not. D3D9 negates y in both projections.
	/// </summary>
	internal const string Vectors = @"	
		
		Shader ""Hidden/EasyflowVectors"" {
			Properties {
				_MainTex (""Base (RGB)"", 2D) = ""white"" {}
				_Cutoff (""Alpha cutoff"", Range(0,1)) = 0.25
			}

			SubShader {
				Tags { ""Queue""=""Geometry"" ""RenderType""=""Opaque"" }
				Blend Off Fog { Mode off }				
				Pass {
					Program ""vp"" {
// Vertex combos: 1
//   opengl - ALU: 14 to 14
//   d3d9 - ALU: 16 to 16
SubProgram ""opengl "" {
Keywords { }
Bind ""vertex"" Vertex
Bind ""texcoord1"" TexCoord1
Matrix 5 [_EFLOW_PREV_MATRIX_MVP]
Matrix 9 [_EFLOW_CURR_MATRIX_MVP]
""!!ARBvp1.0
# 14 ALU
PARAM c[13] = { { 0, 1 },
		state.matrix.mvp,
		program.local[5..12] };
MOV result.texcoord[2].xy, vertex.texcoord[1];
MOV result.texcoord[2].zw, c[0].xyxy;
DP4 result.position.w, vertex.position, c[4];
DP4 result.position.z, vertex.position, c[3];
DP4 result.position.y, vertex.position, c[2];
DP4 result.position.x, vertex.position, c[1];
DP4 result.texcoord[0].w, vertex.position, c[8];
DP4 result.texcoord[0].z, vertex.position, c[7];
DP4 result.texcoord[0].y, vertex.position, c[6];
DP4 result.texcoord[0].x, vertex.position, c[5];
DP4 result.texcoord[1].w, vertex.position, c[12];
DP4 result.texcoord[1].z, vertex.position, c[11];
DP4 result.texcoord[1].y, vertex.position, c[10];
DP4 result.texcoord[1].x, vertex.position, c[9];
END
# 14 instructions, 0 R-regs
""
}

SubProgram ""d3d9 "" {
Keywords { }
Bind ""vertex"" Vertex
Bind ""texcoord1"" TexCoord1
Matrix 0 [glstate_matrix_mvp]
Matrix 4 [_EFLOW_PREV_MATRIX_MVP]
Matrix 8 [_EFLOW_CURR_MATRIX_MVP]
""vs_2_0
; 16 ALU
def c12, 0.00000000, 1.00000000, 0, 0
dcl_position0 v0
dcl_texcoord1 v1
dp4 r0.x, v0, c5
mov oT0.y, -r0.x
dp4 r0.x, v0, c9
mov oT2.xy, v1
mov oT2.zw, c12.xyxy
dp4 oPos.w, v0, c3
dp4 oPos.z, v0, c2
dp4 oPos.y, v0, c1
dp4 oPos.x, v0, c0
dp4 oT0.w, v0, c7
dp4 oT0.z, v0, c6
dp4 oT0.x, v0, c4
mov oT1.y, -r0.x
dp4 oT1.w, v0, c11
dp4 oT1.z, v0, c10
dp4 oT1.x, v0, c8
""
}

SubProgram ""gles "" {
Keywords { }
""!!GLES
#define SHADER_API_GLES 1
#define tex2D texture2D


#ifdef VERTEX
#define gl_ModelViewProjectionMatrix glstate_matrix_mvp
uniform mat4 glstate_matrix_mvp;

varying highp vec4 xlv_TEXCOORD2;
varying highp vec4 xlv_TEXCOORD1;
varying highp vec4 xlv_TEXCOORD0;

uniform highp mat4 _EFLOW_PREV_MATRIX_MVP;
uniform highp mat4 _EFLOW_CURR_MATRIX_MVP;
attribute vec4 _glesMultiTexCoord1;
attribute vec4 _glesVertex;
void main ()
{
  highp vec4 tmpvar_1;
  tmpvar_1.zw = vec2(0.0, 1.0);
  tmpvar_1.xy = _glesMultiTexCoord1.xy;
  gl_Position = (gl_ModelViewProjectionMatrix * _glesVertex);
  xlv_TEXCOORD0 = (_EFLOW_PREV_MATRIX_MVP * _glesVertex);
  xlv_TEXCOORD1 = (_EFLOW_CURR_MATRIX_MVP * _glesVertex);
  xlv_TEXCOORD2 = tmpvar_1;
}



#endif
#ifdef FRAGMENT

varying highp vec4 xlv_TEXCOORD2;
varying highp vec4 xlv_TEXCOORD1;
varying highp vec4 xlv_TEXCOORD0;
uniform highp float _EFLOW_SKINNED;
uniform highp float _EFLOW_OBJID;
void main ()
{
  mediump vec4 tmpvar_1;
  mediump vec3 motion;
  mediump vec4 pos_curr;
  mediump vec4 pos_prev;
  highp vec4 tmpvar_2;
  tmpvar_2 = (xlv_TEXCOORD0 / xlv_TEXCOORD0.w);
  pos_prev = tmpvar_2;
  highp vec4 tmpvar_3;
  tmpvar_3 = (xlv_TEXCOORD1 / xlv_TEXCOORD1.w);
  pos_curr = tmpvar_3;
  highp vec3 tmpvar_4;
  tmpvar_4 = mix ((pos_curr - pos_prev), xlv_TEXCOORD2, vec4(_EFLOW_SKINNED)).xyz;
  motion = tmpvar_4;
  motion.z = length (motion.xy);
  motion.xy = (((motion.xy / motion.z) * 0.5) + 0.5);
  mediump vec2 tmpvar_5;
  tmpvar_5 = clamp (motion.xy, 0.0, 1.0);
  highp vec4 tmpvar_6;
  tmpvar_6.xy = tmpvar_5;
  tmpvar_6.z = (motion.z * 8.0);
  tmpvar_6.w = _EFLOW_OBJID;
  tmpvar_1 = tmpvar_6;
  gl_FragData[0] = tmpvar_1;
}



#endif""
}

SubProgram ""glesdesktop "" {
Keywords { }
""!!GLES
#define SHADER_API_GLES 1
#define tex2D texture2D


#ifdef VERTEX
#define gl_ModelViewProjectionMatrix glstate_matrix_mvp
uniform mat4 glstate_matrix_mvp;

varying highp vec4 xlv_TEXCOORD2;
varying highp vec4 xlv_TEXCOORD1;
varying highp vec4 xlv_TEXCOORD0;

uniform highp mat4 _EFLOW_PREV_MATRIX_MVP;
uniform highp mat4 _EFLOW_CURR_MATRIX_MVP;
attribute vec4 _glesMultiTexCoord1;
attribute vec4 _glesVertex;
void main ()
{
  highp vec4 tmpvar_1;
  tmpvar_1.zw = vec2(0.0, 1.0);
  tmpvar_1.xy = _glesMultiTexCoord1.xy;
  gl_Position = (gl_ModelViewProjectionMatrix * _glesVertex);
  xlv_TEXCOORD0 = (_EFLOW_PREV_MATRIX_MVP * _glesVertex);
  xlv_TEXCOORD1 = (_EFLOW_CURR_MATRIX_MVP * _glesVertex);
  xlv_TEXCOORD2 = tmpvar_1;
}



#endif
#ifdef FRAGMENT

varying highp vec4 xlv_TEXCOORD2;
varying highp vec4 xlv_TEXCOORD1;
varying highp vec4 xlv_TEXCOORD0;
uniform highp float _EFLOW_SKINNED;
uniform highp float _EFLOW_OBJID;
void main ()
{
  mediump vec4 tmpvar_1;
  mediump vec3 motion;
  mediump vec4 pos_curr;
  mediump vec4 pos_prev;
  highp vec4 tmpvar_2;
  tmpvar_2 = (xlv_TEXCOORD0 / xlv_TEXCOORD0.w);
  pos_prev = tmpvar_2;
  highp vec4 tmpvar_3;
  tmpvar_3 = (xlv_TEXCOORD1 / xlv_TEXCOORD1.w);
  pos_curr = tmpvar_3;
  highp vec3 tmpvar_4;
  tmpvar_4 = mix ((pos_curr - pos_prev), xlv_TEXCOORD2, vec4(_EFLOW_SKINNED)).xyz;
  motion = tmpvar_4;
  motion.z = length (motion.xy);
  motion.xy = (((motion.xy / motion.z) * 0.5) + 0.5);
  mediump vec2 tmpvar_5;
  tmpvar_5 = clamp (motion.xy, 0.0, 1.0);
  highp vec4 tmpvar_6;
  tmpvar_6.xy = tmpvar_5;
  tmpvar_6.z = (motion.z * 8.0);
  tmpvar_6.w = _EFLOW_OBJID;
  tmpvar_1 = tmpvar_6;
  gl_FragData[0] = tmpvar_1;
}



#endif""
}

SubProgram ""flash "" {
Keywords { }
Bind ""vertex"" Vertex
Bind ""texcoord1"" TexCoord1
Matrix 0 [glstate_matrix_mvp]
Matrix 4 [_EFLOW_PREV_MATRIX_MVP]
Matrix 8 [_EFLOW_CURR_MATRIX_MVP]
""agal_vs
c12 0.0 1.0 0.0 0.0
[bc]
aaaaaaaaacaaadaeaeaaaaoeaaaaaaaaaaaaaaaaaaaaaaaa mov v2.xy, a4
aaaaaaaaacaaamaeamaaaaeeabaaaaaaaaaaaaaaaaaaaaaa mov v2.zw, c12.xyxy
bdaaaaaaaaaaaiadaaaaaaoeaaaaaaaaadaaaaoeabaaaaaa dp4 o0.w, a0, c3
bdaaaaaaaaaaaeadaaaaaaoeaaaaaaaaacaaaaoeabaaaaaa dp4 o0.z, a0, c2
bdaaaaaaaaaaacadaaaaaaoeaaaaaaaaabaaaaoeabaaaaaa dp4 o0.y, a0, c1
bdaaaaaaaaaaabadaaaaaaoeaaaaaaaaaaaaaaoeabaaaaaa dp4 o0.x, a0, c0
bdaaaaaaaaaaaiaeaaaaaaoeaaaaaaaaahaaaaoeabaaaaaa dp4 v0.w, a0, c7
bdaaaaaaaaaaaeaeaaaaaaoeaaaaaaaaagaaaaoeabaaaaaa dp4 v0.z, a0, c6
bdaaaaaaaaaaacaeaaaaaaoeaaaaaaaaafaaaaoeabaaaaaa dp4 v0.y, a0, c5
bdaaaaaaaaaaabaeaaaaaaoeaaaaaaaaaeaaaaoeabaaaaaa dp4 v0.x, a0, c4
bdaaaaaaabaaaiaeaaaaaaoeaaaaaaaaalaaaaoeabaaaaaa dp4 v1.w, a0, c11
bdaaaaaaabaaaeaeaaaaaaoeaaaaaaaaakaaaaoeabaaaaaa dp4 v1.z, a0, c10
bdaaaaaaabaaacaeaaaaaaoeaaaaaaaaajaaaaoeabaaaaaa dp4 v1.y, a0, c9
bdaaaaaaabaaabaeaaaaaaoeaaaaaaaaaiaaaaoeabaaaaaa dp4 v1.x, a0, c8
""
}

}
Program ""fp"" {
// Fragment combos: 1
//   opengl - ALU: 15 to 15, TEX: 0 to 0
//   d3d9 - ALU: 16 to 16
SubProgram ""opengl "" {
Keywords { }
Float 0 [_EFLOW_SKINNED]
Float 1 [_EFLOW_OBJID]
""!!ARBfp1.0
OPTION ARB_precision_hint_fastest;
# 15 ALU, 0 TEX
PARAM c[3] = { program.local[0..1],
		{ 0.5, 8 } };
TEMP R0;
RCP R0.y, fragment.texcoord[0].w;
MUL R0.zw, fragment.texcoord[0].xyxy, R0.y;
RCP R0.x, fragment.texcoord[1].w;
MUL R0.xy, fragment.texcoord[1], R0.x;
ADD R0.xy, R0, -R0.zwzw;
ADD R0.zw, fragment.texcoord[2].xyxy, -R0.xyxy;
MAD R0.xy, R0.zwzw, c[0].x, R0;
MUL R0.zw, R0.xyxy, R0.xyxy;
ADD R0.z, R0, R0.w;
RSQ R0.z, R0.z;
MUL R0.xy, R0.z, R0;
RCP R0.z, R0.z;
MAD_SAT result.color.xy, R0, c[2].x, c[2].x;
MUL result.color.z, R0, c[2].y;
MOV result.color.w, c[1].x;
END
# 15 instructions, 1 R-regs
""
}

SubProgram ""d3d9 "" {
Keywords { }
Float 0 [_EFLOW_SKINNED]
Float 1 [_EFLOW_OBJID]
""ps_2_0
; 16 ALU
def c2, 0.50000000, 8.00000000, 0, 0
dcl t0.xyzw
dcl t1.xyzw
dcl t2.xy
rcp r1.x, t0.w
rcp r0.x, t1.w
mul r1.xy, t0, r1.x
mul r0.xy, t1, r0.x
add_pp r0.xy, r0, -r1
add_pp r1.xy, t2, -r0
mad_pp r1.xy, r1, c0.x, r0
mul_pp r0.xy, r1, r1
add_pp r0.x, r0, r0.y
rsq_pp r0.x, r0.x
mul_pp r1.xy, r0.x, r1
rcp_pp r0.x, r0.x
mad_sat r1.xy, r1, c2.x, c2.x
mov_pp r1.w, c1.x
mul_pp r1.z, r0.x, c2.y
mov_pp oC0, r1
""
}

SubProgram ""gles "" {
Keywords { }
""!!GLES""
}

SubProgram ""glesdesktop "" {
Keywords { }
""!!GLES""
}

SubProgram ""flash "" {
Keywords { }
Float 0 [_EFLOW_SKINNED]
Float 1 [_EFLOW_OBJID]
""agal_ps
c2 0.5 8.0 0.0 0.0
[bc]
afaaaaaaabaaabacaaaaaappaeaaaaaaaaaaaaaaaaaaaaaa rcp r1.x, v0.w
afaaaaaaaaaaabacabaaaappaeaaaaaaaaaaaaaaaaaaaaaa rcp r0.x, v1.w
adaaaaaaabaaadacaaaaaaoeaeaaaaaaabaaaaaaacaaaaaa mul r1.xy, v0, r1.x
adaaaaaaaaaaadacabaaaaoeaeaaaaaaaaaaaaaaacaaaaaa mul r0.xy, v1, r0.x
acaaaaaaaaaaadacaaaaaafeacaaaaaaabaaaafeacaaaaaa sub r0.xy, r0.xyyy, r1.xyyy
acaaaaaaabaaadacacaaaaoeaeaaaaaaaaaaaafeacaaaaaa sub r1.xy, v2, r0.xyyy
adaaaaaaabaaadacabaaaafeacaaaaaaaaaaaaaaabaaaaaa mul r1.xy, r1.xyyy, c0.x
abaaaaaaabaaadacabaaaafeacaaaaaaaaaaaafeacaaaaaa add r1.xy, r1.xyyy, r0.xyyy
adaaaaaaaaaaadacabaaaafeacaaaaaaabaaaafeacaaaaaa mul r0.xy, r1.xyyy, r1.xyyy
abaaaaaaaaaaabacaaaaaaaaacaaaaaaaaaaaaffacaaaaaa add r0.x, r0.x, r0.y
akaaaaaaaaaaabacaaaaaaaaacaaaaaaaaaaaaaaaaaaaaaa rsq r0.x, r0.x
adaaaaaaabaaadacaaaaaaaaacaaaaaaabaaaafeacaaaaaa mul r1.xy, r0.x, r1.xyyy
afaaaaaaaaaaabacaaaaaaaaacaaaaaaaaaaaaaaaaaaaaaa rcp r0.x, r0.x
adaaaaaaabaaadacabaaaafeacaaaaaaacaaaaaaabaaaaaa mul r1.xy, r1.xyyy, c2.x
abaaaaaaabaaadacabaaaafeacaaaaaaacaaaaaaabaaaaaa add r1.xy, r1.xyyy, c2.x
bgaaaaaaabaaadacabaaaafeacaaaaaaaaaaaaaaaaaaaaaa sat r1.xy, r1.xyyy
aaaaaaaaabaaaiacabaaaaaaabaaaaaaaaaaaaaaaaaaaaaa mov r1.w, c1.x
adaaaaaaabaaaeacaaaaaaaaacaaaaaaacaaaaffabaaaaaa mul r1.z, r0.x, c2.y
aaaaaaaaaaaaapadabaaaaoeacaaaaaaaaaaaaaaaaaaaaaa mov o0, r1
""
}

}

#LINE 62

			}
		}

		SubShader {		
			Tags { ""Queue""=""AlphaTest"" ""IgnoreProjector""=""True"" ""RenderType""=""TransparentCutout"" }
			Blend Off Fog { Mode off }		
			Pass {			
				Program ""vp"" {
// Vertex combos: 1
//   opengl - ALU: 15 to 15
//   d3d9 - ALU: 17 to 17
SubProgram ""opengl "" {
Keywords { }
Bind ""vertex"" Vertex
Bind ""texcoord"" TexCoord0
Bind ""texcoord1"" TexCoord1
Vector 13 [_MainTex_ST]
Matrix 5 [_EFLOW_PREV_MATRIX_MVP]
Matrix 9 [_EFLOW_CURR_MATRIX_MVP]
""!!ARBvp1.0
# 15 ALU
PARAM c[14] = { { 0, 1 },
		state.matrix.mvp,
		program.local[5..13] };
MOV result.texcoord[2].xy, vertex.texcoord[1];
MOV result.texcoord[2].zw, c[0].xyxy;
MAD result.texcoord[3].xy, vertex.texcoord[0], c[13], c[13].zwzw;
DP4 result.position.w, vertex.position, c[4];
DP4 result.position.z, vertex.position, c[3];
DP4 result.position.y, vertex.position, c[2];
DP4 result.position.x, vertex.position, c[1];
DP4 result.texcoord[0].w, vertex.position, c[8];
DP4 result.texcoord[0].z, vertex.position, c[7];
DP4 result.texcoord[0].y, vertex.position, c[6];
DP4 result.texcoord[0].x, vertex.position, c[5];
DP4 result.texcoord[1].w, vertex.position, c[12];
DP4 result.texcoord[1].z, vertex.position, c[11];
DP4 result.texcoord[1].y, vertex.position, c[10];
DP4 result.texcoord[1].x, vertex.position, c[9];
END
# 15 instructions, 0 R-regs
""
}

SubProgram ""d3d9 "" {
Keywords { }
Bind ""vertex"" Vertex
Bind ""texcoord"" TexCoord0
Bind ""texcoord1"" TexCoord1
Matrix 0 [glstate_matrix_mvp]
Vector 12 [_MainTex_ST]
Matrix 4 [_EFLOW_PREV_MATRIX_MVP]
Matrix 8 [_EFLOW_CURR_MATRIX_MVP]
""vs_2_0
; 17 ALU
def c13, 0.00000000, 1.00000000, 0, 0
dcl_position0 v0
dcl_texcoord0 v1
dcl_texcoord1 v2
dp4 r0.x, v0, c5
mov oT0.y, -r0.x
dp4 r0.x, v0, c9
mov oT2.xy, v2
mov oT2.zw, c13.xyxy
mad oT3.xy, v1, c12, c12.zwzw
dp4 oPos.w, v0, c3
dp4 oPos.z, v0, c2
dp4 oPos.y, v0, c1
dp4 oPos.x, v0, c0
dp4 oT0.w, v0, c7
dp4 oT0.z, v0, c6
dp4 oT0.x, v0, c4
mov oT1.y, -r0.x
dp4 oT1.w, v0, c11
dp4 oT1.z, v0, c10
dp4 oT1.x, v0, c8
""
}

SubProgram ""gles "" {
Keywords { }
""!!GLES
#define SHADER_API_GLES 1
#define tex2D texture2D


#ifdef VERTEX
#define gl_ModelViewProjectionMatrix glstate_matrix_mvp
uniform mat4 glstate_matrix_mvp;

varying highp vec2 xlv_TEXCOORD3;
varying highp vec4 xlv_TEXCOORD2;
varying highp vec4 xlv_TEXCOORD1;
varying highp vec4 xlv_TEXCOORD0;

uniform highp vec4 _MainTex_ST;
uniform highp mat4 _EFLOW_PREV_MATRIX_MVP;
uniform highp mat4 _EFLOW_CURR_MATRIX_MVP;
attribute vec4 _glesMultiTexCoord1;
attribute vec4 _glesMultiTexCoord0;
attribute vec4 _glesVertex;
void main ()
{
  highp vec4 tmpvar_1;
  tmpvar_1.zw = vec2(0.0, 1.0);
  tmpvar_1.xy = _glesMultiTexCoord1.xy;
  gl_Position = (gl_ModelViewProjectionMatrix * _glesVertex);
  xlv_TEXCOORD0 = (_EFLOW_PREV_MATRIX_MVP * _glesVertex);
  xlv_TEXCOORD1 = (_EFLOW_CURR_MATRIX_MVP * _glesVertex);
  xlv_TEXCOORD2 = tmpvar_1;
  xlv_TEXCOORD3 = ((_glesMultiTexCoord0.xy * _MainTex_ST.xy) + _MainTex_ST.zw);
}



#endif
#ifdef FRAGMENT

varying highp vec2 xlv_TEXCOORD3;
varying highp vec4 xlv_TEXCOORD2;
varying highp vec4 xlv_TEXCOORD1;
varying highp vec4 xlv_TEXCOORD0;
uniform sampler2D _MainTex;
uniform highp float _EFLOW_SKINNED;
uniform highp float _EFLOW_OBJID;
uniform highp float _Cutoff;
void main ()
{
  mediump vec4 tmpvar_1;
  mediump vec3 motion;
  mediump vec4 pos_curr;
  mediump vec4 pos_prev;
  lowp vec4 tmpvar_2;
  tmpvar_2 = texture2D (_MainTex, xlv_TEXCOORD3);
  highp float x;
  x = (tmpvar_2.w - _Cutoff);
  if ((x < 0.0)) {
    discard;
  };
  highp vec4 tmpvar_3;
  tmpvar_3 = (xlv_TEXCOORD0 / xlv_TEXCOORD0.w);
  pos_prev = tmpvar_3;
  highp vec4 tmpvar_4;
  tmpvar_4 = (xlv_TEXCOORD1 / xlv_TEXCOORD1.w);
  pos_curr = tmpvar_4;
  highp vec3 tmpvar_5;
  tmpvar_5 = mix ((pos_curr - pos_prev), xlv_TEXCOORD2, vec4(_EFLOW_SKINNED)).xyz;
  motion = tmpvar_5;
  motion.z = (8.0 * length (motion.xy));
  motion.xy = ((normalize (motion.xy) * 0.5) + 0.5);
  mediump vec3 tmpvar_6;
  tmpvar_6 = clamp (motion, 0.0, 1.0);
  highp vec4 tmpvar_7;
  tmpvar_7.xyz = tmpvar_6;
  tmpvar_7.w = _EFLOW_OBJID;
  tmpvar_1 = tmpvar_7;
  gl_FragData[0] = tmpvar_1;
}



#endif""
}

SubProgram ""glesdesktop "" {
Keywords { }
""!!GLES
#define SHADER_API_GLES 1
#define tex2D texture2D


#ifdef VERTEX
#define gl_ModelViewProjectionMatrix glstate_matrix_mvp
uniform mat4 glstate_matrix_mvp;

varying highp vec2 xlv_TEXCOORD3;
varying highp vec4 xlv_TEXCOORD2;
varying highp vec4 xlv_TEXCOORD1;
varying highp vec4 xlv_TEXCOORD0;

uniform highp vec4 _MainTex_ST;
uniform highp mat4 _EFLOW_PREV_MATRIX_MVP;
uniform highp mat4 _EFLOW_CURR_MATRIX_MVP;
attribute vec4 _glesMultiTexCoord1;
attribute vec4 _glesMultiTexCoord0;
attribute vec4 _glesVertex;
void main ()
{
  highp vec4 tmpvar_1;
  tmpvar_1.zw = vec2(0.0, 1.0);
  tmpvar_1.xy = _glesMultiTexCoord1.xy;
  gl_Position = (gl_ModelViewProjectionMatrix * _glesVertex);
  xlv_TEXCOORD0 = (_EFLOW_PREV_MATRIX_MVP * _glesVertex);
  xlv_TEXCOORD1 = (_EFLOW_CURR_MATRIX_MVP * _glesVertex);
  xlv_TEXCOORD2 = tmpvar_1;
  xlv_TEXCOORD3 = ((_glesMultiTexCoord0.xy * _MainTex_ST.xy) + _MainTex_ST.zw);
}



#endif
#ifdef FRAGMENT

varying highp vec2 xlv_TEXCOORD3;
varying highp vec4 xlv_TEXCOORD2;
varying highp vec4 xlv_TEXCOORD1;
varying highp vec4 xlv_TEXCOORD0;
uniform sampler2D _MainTex;
uniform highp float _EFLOW_SKINNED;
uniform highp float _EFLOW_OBJID;
uniform highp float _Cutoff;
void main ()
{
  mediump vec4 tmpvar_1;
  mediump vec3 motion;
  mediump vec4 pos_curr;
  mediump vec4 pos_prev;
  lowp vec4 tmpvar_2;
  tmpvar_2 = texture2D (_MainTex, xlv_TEXCOORD3);
  highp float x;
  x = (tmpvar_2.w - _Cutoff);
  if ((x < 0.0)) {
    discard;
  };
  highp vec4 tmpvar_3;
  tmpvar_3 = (xlv_TEXCOORD0 / xlv_TEXCOORD0.w);
  pos_prev = tmpvar_3;
  highp vec4 tmpvar_4;
  tmpvar_4 = (xlv_TEXCOORD1 / xlv_TEXCOORD1.w);
  pos_curr = tmpvar_4;
  highp vec3 tmpvar_5;
  tmpvar_5 = mix ((pos_curr - pos_prev), xlv_TEXCOORD2, vec4(_EFLOW_SKINNED)).xyz;
  motion = tmpvar_5;
  motion.z = (8.0 * length (motion.xy));
  motion.xy = ((normalize (motion.xy) * 0.5) + 0.5);
  mediump vec3 tmpvar_6;
  tmpvar_6 = clamp (motion, 0.0, 1.0);
  highp vec4 tmpvar_7;
  tmpvar_7.xyz = tmpvar_6;
  tmpvar_7.w = _EFLOW_OBJID;
  tmpvar_1 = tmpvar_7;
  gl_FragData[0] = tmpvar_1;
}



#endif""
}

SubProgram ""flash "" {
Keywords { }
Bind ""vertex"" Vertex
Bind ""texcoord"" TexCoord0
Bind ""texcoord1"" TexCoord1
Matrix 0 [glstate_matrix_mvp]
Vector 12 [_MainTex_ST]
Matrix 4 [_EFLOW_PREV_MATRIX_MVP]
Matrix 8 [_EFLOW_CURR_MATRIX_MVP]
""agal_vs
c13 0.0 1.0 0.0 0.0
[bc]
aaaaaaaaacaaadaeaeaaaaoeaaaaaaaaaaaaaaaaaaaaaaaa mov v2.xy, a4
aaaaaaaaacaaamaeanaaaaeeabaaaaaaaaaaaaaaaaaaaaaa mov v2.zw, c13.xyxy
adaaaaaaaaaaadacadaaaaoeaaaaaaaaamaaaaoeabaaaaaa mul r0.xy, a3, c12
abaaaaaaadaaadaeaaaaaafeacaaaaaaamaaaaooabaaaaaa add v3.xy, r0.xyyy, c12.zwzw
bdaaaaaaaaaaaiadaaaaaaoeaaaaaaaaadaaaaoeabaaaaaa dp4 o0.w, a0, c3
bdaaaaaaaaaaaeadaaaaaaoeaaaaaaaaacaaaaoeabaaaaaa dp4 o0.z, a0, c2
bdaaaaaaaaaaacadaaaaaaoeaaaaaaaaabaaaaoeabaaaaaa dp4 o0.y, a0, c1
bdaaaaaaaaaaabadaaaaaaoeaaaaaaaaaaaaaaoeabaaaaaa dp4 o0.x, a0, c0
bdaaaaaaaaaaaiaeaaaaaaoeaaaaaaaaahaaaaoeabaaaaaa dp4 v0.w, a0, c7
bdaaaaaaaaaaaeaeaaaaaaoeaaaaaaaaagaaaaoeabaaaaaa dp4 v0.z, a0, c6
bdaaaaaaaaaaacaeaaaaaaoeaaaaaaaaafaaaaoeabaaaaaa dp4 v0.y, a0, c5
bdaaaaaaaaaaabaeaaaaaaoeaaaaaaaaaeaaaaoeabaaaaaa dp4 v0.x, a0, c4
bdaaaaaaabaaaiaeaaaaaaoeaaaaaaaaalaaaaoeabaaaaaa dp4 v1.w, a0, c11
bdaaaaaaabaaaeaeaaaaaaoeaaaaaaaaakaaaaoeabaaaaaa dp4 v1.z, a0, c10
bdaaaaaaabaaacaeaaaaaaoeaaaaaaaaajaaaaoeabaaaaaa dp4 v1.y, a0, c9
bdaaaaaaabaaabaeaaaaaaoeaaaaaaaaaiaaaaoeabaaaaaa dp4 v1.x, a0, c8
aaaaaaaaadaaamaeaaaaaaoeabaaaaaaaaaaaaaaaaaaaaaa mov v3.zw, c0
""
}

}
Program ""fp"" {
// Fragment combos: 1
//   opengl - ALU: 19 to 19, TEX: 1 to 1
//   d3d9 - ALU: 20 to 20, TEX: 2 to 2
SubProgram ""opengl "" {
Keywords { }
Float 0 [_Cutoff]
Float 1 [_EFLOW_SKINNED]
Float 2 [_EFLOW_OBJID]
SetTexture 0 [_MainTex] 2D
""!!ARBfp1.0
OPTION ARB_precision_hint_fastest;
# 19 ALU, 1 TEX
PARAM c[4] = { program.local[0..2],
		{ 8, 0.5 } };
TEMP R0;
TEX R0.w, fragment.texcoord[3], texture[0], 2D;
SLT R0.x, R0.w, c[0];
RCP R0.y, fragment.texcoord[0].w;
MUL R0.zw, fragment.texcoord[0].xyxy, R0.y;
MOV result.color.w, c[2].x;
KIL -R0.x;
RCP R0.x, fragment.texcoord[1].w;
MUL R0.xy, fragment.texcoord[1], R0.x;
ADD R0.xy, R0, -R0.zwzw;
ADD R0.zw, fragment.texcoord[2].xyxy, -R0.xyxy;
MAD R0.xy, R0.zwzw, c[1].x, R0;
MUL R0.zw, R0.xyxy, R0.xyxy;
ADD R0.z, R0, R0.w;
RSQ R0.z, R0.z;
MUL R0.xy, R0.z, R0;
MAD R0.xy, R0, c[3].y, c[3].y;
RCP R0.z, R0.z;
MUL R0.z, R0, c[3].x;
MOV_SAT result.color.xyz, R0;
END
# 19 instructions, 1 R-regs
""
}

SubProgram ""d3d9 "" {
Keywords { }
Float 0 [_Cutoff]
Float 1 [_EFLOW_SKINNED]
Float 2 [_EFLOW_OBJID]
SetTexture 0 [_MainTex] 2D
""ps_2_0
; 20 ALU, 2 TEX
dcl_2d s0
def c3, 0.00000000, 1.00000000, 8.00000000, 0.50000000
dcl t0.xyzw
dcl t1.xyzw
dcl t2.xy
dcl t3.xy
texld r0, t3, s0
add r0.x, r0.w, -c0
cmp r0.x, r0, c3, c3.y
mov_pp r0, -r0.x
rcp r1.x, t0.w
mul r1.xy, t0, r1.x
texkill r0.xyzw
rcp r0.x, t1.w
mul r0.xy, t1, r0.x
add_pp r0.xy, r0, -r1
add_pp r1.xy, t2, -r0
mad_pp r1.xy, r1, c1.x, r0
mul_pp r0.xy, r1, r1
add_pp r0.x, r0, r0.y
rsq_pp r0.x, r0.x
mul_pp r1.xy, r0.x, r1
mad_pp r1.xy, r1, c3.w, c3.w
rcp_pp r0.x, r0.x
mul_pp r1.z, r0.x, c3
mov_pp r0.w, c2.x
mov_pp_sat r0.xyz, r1
mov_pp oC0, r0
""
}

SubProgram ""gles "" {
Keywords { }
""!!GLES""
}

SubProgram ""glesdesktop "" {
Keywords { }
""!!GLES""
}

SubProgram ""flash "" {
Keywords { }
Float 0 [_Cutoff]
Float 1 [_EFLOW_SKINNED]
Float 2 [_EFLOW_OBJID]
SetTexture 0 [_MainTex] 2D
""agal_ps
c3 0.0 1.0 8.0 0.5
[bc]
ciaaaaaaaaaaapacadaaaaoeaeaaaaaaaaaaaaaaafaababb tex r0, v3, s0 <2d wrap linear point>
acaaaaaaaaaaabacaaaaaappacaaaaaaaaaaaaoeabaaaaaa sub r0.x, r0.w, c0
ckaaaaaaaaaaabacaaaaaaaaacaaaaaaadaaaaaaabaaaaaa slt r0.x, r0.x, c3.x
bfaaaaaaaaaaapacaaaaaaaaacaaaaaaaaaaaaaaaaaaaaaa neg r0, r0.x
afaaaaaaabaaabacaaaaaappaeaaaaaaaaaaaaaaaaaaaaaa rcp r1.x, v0.w
adaaaaaaabaaadacaaaaaaoeaeaaaaaaabaaaaaaacaaaaaa mul r1.xy, v0, r1.x
chaaaaaaaaaaaaaaaaaaaaaaacaaaaaaaaaaaaaaaaaaaaaa kil a0.none, r0.x
afaaaaaaaaaaabacabaaaappaeaaaaaaaaaaaaaaaaaaaaaa rcp r0.x, v1.w
adaaaaaaaaaaadacabaaaaoeaeaaaaaaaaaaaaaaacaaaaaa mul r0.xy, v1, r0.x
acaaaaaaaaaaadacaaaaaafeacaaaaaaabaaaafeacaaaaaa sub r0.xy, r0.xyyy, r1.xyyy
acaaaaaaabaaadacacaaaaoeaeaaaaaaaaaaaafeacaaaaaa sub r1.xy, v2, r0.xyyy
adaaaaaaabaaadacabaaaafeacaaaaaaabaaaaaaabaaaaaa mul r1.xy, r1.xyyy, c1.x
abaaaaaaabaaadacabaaaafeacaaaaaaaaaaaafeacaaaaaa add r1.xy, r1.xyyy, r0.xyyy
adaaaaaaaaaaadacabaaaafeacaaaaaaabaaaafeacaaaaaa mul r0.xy, r1.xyyy, r1.xyyy
abaaaaaaaaaaabacaaaaaaaaacaaaaaaaaaaaaffacaaaaaa add r0.x, r0.x, r0.y
akaaaaaaaaaaabacaaaaaaaaacaaaaaaaaaaaaaaaaaaaaaa rsq r0.x, r0.x
adaaaaaaabaaadacaaaaaaaaacaaaaaaabaaaafeacaaaaaa mul r1.xy, r0.x, r1.xyyy
afaaaaaaaaaaabacaaaaaaaaacaaaaaaaaaaaaaaaaaaaaaa rcp r0.x, r0.x
adaaaaaaabaaaeacaaaaaaaaacaaaaaaadaaaaoeabaaaaaa mul r1.z, r0.x, c3
adaaaaaaabaaadacabaaaafeacaaaaaaadaaaappabaaaaaa mul r1.xy, r1.xyyy, c3.w
abaaaaaaabaaadacabaaaafeacaaaaaaadaaaappabaaaaaa add r1.xy, r1.xyyy, c3.w
aaaaaaaaaaaaaiacacaaaaaaabaaaaaaaaaaaaaaaaaaaaaa mov r0.w, c2.x
aaaaaaaaaaaaahacabaaaakeacaaaaaaaaaaaaaaaaaaaaaa mov r0.xyz, r1.xyzz
bgaaaaaaaaaaahacaaaaaakeacaaaaaaaaaaaaaaaaaaaaaa sat r0.xyz, r0.xyzz
aaaaaaaaaaaaapadaaaaaaoeacaaaaaaaaaaaaaaaaaaaaaa mov o0, r0
""
}

}

#LINE 128

			}		
		}

		FallBack Off
	}";
#endregion
	#region ClothVectors
	/// <summary>
	/// ClothVectors does not use any previous transform: its motion is read directly from the
	/// mesh's first UV set, so the caller must write screen-space motion into those coordinates.
	/// The vertex stage packs uv0 into xy, 0 into z and _EFLOW_OBJID into w. The fragment stage
	/// then encodes the result the same way as Vectors: the normalized direction is remapped to
	/// [0,1] and saturated, the length is scaled by eight, and the id goes in w. Offset -1, -1
	/// biases depth toward the camera, so this pass wins the depth test against coplanar motion
	/// already drawn for the same surface.
	/// </summary>
	internal const string ClothVectors = @"		
		Shader ""Hidden/EasyflowClothVectors"" {
			Properties {
			}
			SubShader {
				Tags { ""Queue""=""Geometry"" ""RenderType""=""Opaque"" }
				Blend Off Fog { Mode off }
				Offset -1, -1
				Pass {
					Program ""vp"" {
// Vertex combos: 1
//   opengl - ALU: 7 to 7
//   d3d9 - ALU: 7 to 7
SubProgram ""opengl "" {
Keywords { }
Bind ""vertex"" Vertex
Bind ""texcoord"" TexCoord0
Float 5 [_EFLOW_OBJID]
""!!ARBvp1.0
# 7 ALU
PARAM c[6] = { { 0 },
		state.matrix.mvp,
		program.local[5] };
MOV result.texcoord[0].xy, vertex.texcoord[0];
DP4 result.position.w, vertex.position, c[4];
DP4 result.position.z, vertex.position, c[3];
DP4 result.position.y, vertex.position, c[2];
DP4 result.position.x, vertex.position, c[1];
MOV result.texcoord[0].z, c[0].x;
MOV result.texcoord[0].w, c[5].x;
END
# 7 instructions, 0 R-regs
""
}

SubProgram ""d3d9 "" {
Keywords { }
Bind ""vertex"" Vertex
Bind ""texcoord"" TexCoord0
Matrix 0 [glstate_matrix_mvp]
Float 4 [_EFLOW_OBJID]
""vs_2_0
; 7 ALU
def c5, 0.00000000, 0, 0, 0
dcl_position0 v0
dcl_texcoord0 v1
mov oT0.xy, v1
dp4 oPos.w, v0, c3
dp4 oPos.z, v0, c2
dp4 oPos.y, v0, c1
dp4 oPos.x, v0, c0
mov oT0.z, c5.x
mov oT0.w, c4.x
""
}

SubProgram ""gles "" {
Keywords { }
""!!GLES
#define SHADER_API_GLES 1
#define tex2D texture2D


#ifdef VERTEX
#define gl_ModelViewProjectionMatrix glstate_matrix_mvp
uniform mat4 glstate_matrix_mvp;

varying highp vec4 xlv_TEXCOORD0;

uniform highp float _EFLOW_OBJID;
attribute vec4 _glesMultiTexCoord0;
attribute vec4 _glesVertex;
void main ()
{
  highp vec4 tmpvar_1;
  tmpvar_1.z = 0.0;
  tmpvar_1.xy = _glesMultiTexCoord0.xy;
  tmpvar_1.w = _EFLOW_OBJID;
  gl_Position = (gl_ModelViewProjectionMatrix * _glesVertex);
  xlv_TEXCOORD0 = tmpvar_1;
}



#endif
#ifdef FRAGMENT

varying highp vec4 xlv_TEXCOORD0;
uniform highp float _EFLOW_OBJID;
void main ()
{
  mediump vec4 tmpvar_1;
  mediump vec3 motion;
  highp vec3 tmpvar_2;
  tmpvar_2 = xlv_TEXCOORD0.xyz;
  motion = tmpvar_2;
  motion.z = length (motion.xy);
  motion.xy = (((motion.xy / motion.z) * 0.5) + 0.5);
  mediump vec2 tmpvar_3;
  tmpvar_3 = clamp (motion.xy, 0.0, 1.0);
  highp vec4 tmpvar_4;
  tmpvar_4.xy = tmpvar_3;
  tmpvar_4.z = (motion.z * 8.0);
  tmpvar_4.w = _EFLOW_OBJID;
  tmpvar_1 = tmpvar_4;
  gl_FragData[0] = tmpvar_1;
}



#endif""
}

SubProgram ""glesdesktop "" {
Keywords { }
""!!GLES
#define SHADER_API_GLES 1
#define tex2D texture2D


#ifdef VERTEX
#define gl_ModelViewProjectionMatrix glstate_matrix_mvp
uniform mat4 glstate_matrix_mvp;

varying highp vec4 xlv_TEXCOORD0;

uniform highp float _EFLOW_OBJID;
attribute vec4 _glesMultiTexCoord0;
attribute vec4 _glesVertex;
void main ()
{
  highp vec4 tmpvar_1;
  tmpvar_1.z = 0.0;
  tmpvar_1.xy = _glesMultiTexCoord0.xy;
  tmpvar_1.w = _EFLOW_OBJID;
  gl_Position = (gl_ModelViewProjectionMatrix * _glesVertex);
  xlv_TEXCOORD0 = tmpvar_1;
}



#endif
#ifdef FRAGMENT

varying highp vec4 xlv_TEXCOORD0;
uniform highp float _EFLOW_OBJID;
void main ()
{
  mediump vec4 tmpvar_1;
  mediump vec3 motion;
  highp vec3 tmpvar_2;
  tmpvar_2 = xlv_TEXCOORD0.xyz;
  motion = tmpvar_2;
  motion.z = length (motion.xy);
  motion.xy = (((motion.xy / motion.z) * 0.5) + 0.5);
  mediump vec2 tmpvar_3;
  tmpvar_3 = clamp (motion.xy, 0.0, 1.0);
  highp vec4 tmpvar_4;
  tmpvar_4.xy = tmpvar_3;
  tmpvar_4.z = (motion.z * 8.0);
  tmpvar_4.w = _EFLOW_OBJID;
  tmpvar_1 = tmpvar_4;
  gl_FragData[0] = tmpvar_1;
}



#endif""
}

SubProgram ""flash "" {
Keywords { }
Bind ""vertex"" Vertex
Bind ""texcoord"" TexCoord0
Matrix 0 [glstate_matrix_mvp]
Float 4 [_EFLOW_OBJID]
""agal_vs
c5 0.0 0.0 0.0 0.0
[bc]
aaaaaaaaaaaaadaeadaaaaoeaaaaaaaaaaaaaaaaaaaaaaaa mov v0.xy, a3
bdaaaaaaaaaaaiadaaaaaaoeaaaaaaaaadaaaaoeabaaaaaa dp4 o0.w, a0, c3
bdaaaaaaaaaaaeadaaaaaaoeaaaaaaaaacaaaaoeabaaaaaa dp4 o0.z, a0, c2
bdaaaaaaaaaaacadaaaaaaoeaaaaaaaaabaaaaoeabaaaaaa dp4 o0.y, a0, c1
bdaaaaaaaaaaabadaaaaaaoeaaaaaaaaaaaaaaoeabaaaaaa dp4 o0.x, a0, c0
aaaaaaaaaaaaaeaeafaaaaaaabaaaaaaaaaaaaaaaaaaaaaa mov v0.z, c5.x
aaaaaaaaaaaaaiaeaeaaaaaaabaaaaaaaaaaaaaaaaaaaaaa mov v0.w, c4.x
""
}

}
Program ""fp"" {
// Fragment combos: 1
//   opengl - ALU: 8 to 8, TEX: 0 to 0
//   d3d9 - ALU: 9 to 9
SubProgram ""opengl "" {
Keywords { }
Float 0 [_EFLOW_OBJID]
""!!ARBfp1.0
OPTION ARB_precision_hint_fastest;
# 8 ALU, 0 TEX
PARAM c[2] = { program.local[0],
		{ 0.5, 8 } };
TEMP R0;
MUL R0.xy, fragment.texcoord[0], fragment.texcoord[0];
ADD R0.x, R0, R0.y;
RSQ R0.z, R0.x;
MUL R0.xy, R0.z, fragment.texcoord[0];
RCP R0.z, R0.z;
MAD_SAT result.color.xy, R0, c[1].x, c[1].x;
MUL result.color.z, R0, c[1].y;
MOV result.color.w, c[0].x;
END
# 8 instructions, 1 R-regs
""
}

SubProgram ""d3d9 "" {
Keywords { }
Float 0 [_EFLOW_OBJID]
""ps_2_0
; 9 ALU
def c1, 8.00000000, 0.50000000, 0, 0
dcl t0.xy
mul_pp r0.xy, t0, t0
add_pp r0.x, r0, r0.y
rsq_pp r0.x, r0.x
mul_pp r1.xy, r0.x, t0
rcp_pp r0.x, r0.x
mad_sat r1.xy, r1, c1.y, c1.y
mov_pp r1.w, c0.x
mul_pp r1.z, r0.x, c1.x
mov_pp oC0, r1
""
}

SubProgram ""gles "" {
Keywords { }
""!!GLES""
}

SubProgram ""glesdesktop "" {
Keywords { }
""!!GLES""
}

SubProgram ""flash "" {
Keywords { }
Float 0 [_EFLOW_OBJID]
""agal_ps
c1 8.0 0.5 0.0 0.0
[bc]
adaaaaaaaaaaadacaaaaaaoeaeaaaaaaaaaaaaoeaeaaaaaa mul r0.xy, v0, v0
abaaaaaaaaaaabacaaaaaaaaacaaaaaaaaaaaaffacaaaaaa add r0.x, r0.x, r0.y
akaaaaaaaaaaabacaaaaaaaaacaaaaaaaaaaaaaaaaaaaaaa rsq r0.x, r0.x
adaaaaaaabaaadacaaaaaaaaacaaaaaaaaaaaaoeaeaaaaaa mul r1.xy, r0.x, v0
afaaaaaaaaaaabacaaaaaaaaacaaaaaaaaaaaaaaaaaaaaaa rcp r0.x, r0.x
adaaaaaaabaaadacabaaaafeacaaaaaaabaaaaffabaaaaaa mul r1.xy, r1.xyyy, c1.y
abaaaaaaabaaadacabaaaafeacaaaaaaabaaaaffabaaaaaa add r1.xy, r1.xyyy, c1.y
bgaaaaaaabaaadacabaaaafeacaaaaaaaaaaaaaaaaaaaaaa sat r1.xy, r1.xyyy
aaaaaaaaabaaaiacaaaaaaaaabaaaaaaaaaaaaaaaaaaaaaa mov r1.w, c0.x
adaaaaaaabaaaeacaaaaaaaaacaaaaaaabaaaaaaabaaaaaa mul r1.z, r0.x, c1.x
aaaaaaaaaaaaapadabaaaaoeacaaaaaaaaaaaaaaaaaaaaaa mov o0, r1
""
}

}

#LINE 47

			}
		}
		FallBack Off
	}";
#endregion
	#region BackgroundVectors
	/// <summary>
	/// BackgroundVectors draws in the Background queue with culling and depth writes off. It
	/// computes motion only from the difference between the current and previous projected
	/// positions, with no skinned or UV override. The encoding matches Vectors for xy and z, but w
	/// is always 0. Any pixel the background writes therefore carries id 0. Blur treats id 0 like
	/// any other id and compares it against the center alpha. For example, a screen shift of (0,
	/// -0.1) encodes as xy (0.5, 0) with z 0.8. The D3D9 vertex program negates y of both projected
	/// positions, as in Vectors.
	/// </summary>
	internal const string BackgroundVectors = @"		
		Shader ""Hidden/EasyflowBackgroundVectors"" {
			Properties {
			}
			SubShader {
				Tags { ""Queue""=""Background"" ""RenderType""=""Background"" }
				Cull Off ZWrite Off Fog { Mode Off }
				Pass {
					Program ""vp"" {
// Vertex combos: 1
//   opengl - ALU: 12 to 12
//   d3d9 - ALU: 14 to 14
SubProgram ""opengl "" {
Keywords { }
Matrix 5 [_EFLOW_PREV_MATRIX_MVP]
Matrix 9 [_EFLOW_CURR_MATRIX_MVP]
""!!ARBvp1.0
# 12 ALU
PARAM c[13] = { program.local[0],
		state.matrix.mvp,
		program.local[5..12] };
DP4 result.position.w, vertex.position, c[4];
DP4 result.position.z, vertex.position, c[3];
DP4 result.position.y, vertex.position, c[2];
DP4 result.position.x, vertex.position, c[1];
DP4 result.texcoord[0].w, vertex.position, c[8];
DP4 result.texcoord[0].z, vertex.position, c[7];
DP4 result.texcoord[0].y, vertex.position, c[6];
DP4 result.texcoord[0].x, vertex.position, c[5];
DP4 result.texcoord[1].w, vertex.position, c[12];
DP4 result.texcoord[1].z, vertex.position, c[11];
DP4 result.texcoord[1].y, vertex.position, c[10];
DP4 result.texcoord[1].x, vertex.position, c[9];
END
# 12 instructions, 0 R-regs
""
}

SubProgram ""d3d9 "" {
Keywords { }
Matrix 0 [glstate_matrix_mvp]
Matrix 4 [_EFLOW_PREV_MATRIX_MVP]
Matrix 8 [_EFLOW_CURR_MATRIX_MVP]
""vs_2_0
; 14 ALU
dcl_position0 v0
dp4 r0.x, v0, c5
mov oT0.y, -r0.x
dp4 r0.x, v0, c9
dp4 oPos.w, v0, c3
dp4 oPos.z, v0, c2
dp4 oPos.y, v0, c1
dp4 oPos.x, v0, c0
dp4 oT0.w, v0, c7
dp4 oT0.z, v0, c6
dp4 oT0.x, v0, c4
mov oT1.y, -r0.x
dp4 oT1.w, v0, c11
dp4 oT1.z, v0, c10
dp4 oT1.x, v0, c8
""
}

SubProgram ""gles "" {
Keywords { }
""!!GLES
#define SHADER_API_GLES 1
#define tex2D texture2D


#ifdef VERTEX
#define gl_ModelViewProjectionMatrix glstate_matrix_mvp
uniform mat4 glstate_matrix_mvp;

varying highp vec4 xlv_TEXCOORD1;
varying highp vec4 xlv_TEXCOORD0;

uniform highp mat4 _EFLOW_PREV_MATRIX_MVP;
uniform highp mat4 _EFLOW_CURR_MATRIX_MVP;
attribute vec4 _glesVertex;
void main ()
{
  gl_Position = (gl_ModelViewProjectionMatrix * _glesVertex);
  xlv_TEXCOORD0 = (_EFLOW_PREV_MATRIX_MVP * _glesVertex);
  xlv_TEXCOORD1 = (_EFLOW_CURR_MATRIX_MVP * _glesVertex);
}



#endif
#ifdef FRAGMENT

varying highp vec4 xlv_TEXCOORD1;
varying highp vec4 xlv_TEXCOORD0;
void main ()
{
  mediump vec3 motion;
  mediump vec4 pos_curr;
  mediump vec4 pos_prev;
  highp vec4 tmpvar_1;
  tmpvar_1 = (xlv_TEXCOORD0 / xlv_TEXCOORD0.w);
  pos_prev = tmpvar_1;
  highp vec4 tmpvar_2;
  tmpvar_2 = (xlv_TEXCOORD1 / xlv_TEXCOORD1.w);
  pos_curr = tmpvar_2;
  mediump vec3 tmpvar_3;
  tmpvar_3 = (pos_curr - pos_prev).xyz;
  motion = tmpvar_3;
  motion.z = length (tmpvar_3.xy);
  motion.xy = (((tmpvar_3.xy / motion.z) * 0.5) + 0.5);
  mediump vec4 tmpvar_4;
  tmpvar_4.w = 0.0;
  tmpvar_4.xy = clamp (motion.xy, 0.0, 1.0);
  tmpvar_4.z = (motion.z * 8.0);
  gl_FragData[0] = tmpvar_4;
}



#endif""
}

SubProgram ""glesdesktop "" {
Keywords { }
""!!GLES
#define SHADER_API_GLES 1
#define tex2D texture2D


#ifdef VERTEX
#define gl_ModelViewProjectionMatrix glstate_matrix_mvp
uniform mat4 glstate_matrix_mvp;

varying highp vec4 xlv_TEXCOORD1;
varying highp vec4 xlv_TEXCOORD0;

uniform highp mat4 _EFLOW_PREV_MATRIX_MVP;
uniform highp mat4 _EFLOW_CURR_MATRIX_MVP;
attribute vec4 _glesVertex;
void main ()
{
  gl_Position = (gl_ModelViewProjectionMatrix * _glesVertex);
  xlv_TEXCOORD0 = (_EFLOW_PREV_MATRIX_MVP * _glesVertex);
  xlv_TEXCOORD1 = (_EFLOW_CURR_MATRIX_MVP * _glesVertex);
}



#endif
#ifdef FRAGMENT

varying highp vec4 xlv_TEXCOORD1;
varying highp vec4 xlv_TEXCOORD0;
void main ()
{
  mediump vec3 motion;
  mediump vec4 pos_curr;
  mediump vec4 pos_prev;
  highp vec4 tmpvar_1;
  tmpvar_1 = (xlv_TEXCOORD0 / xlv_TEXCOORD0.w);
  pos_prev = tmpvar_1;
  highp vec4 tmpvar_2;
  tmpvar_2 = (xlv_TEXCOORD1 / xlv_TEXCOORD1.w);
  pos_curr = tmpvar_2;
  mediump vec3 tmpvar_3;
  tmpvar_3 = (pos_curr - pos_prev).xyz;
  motion = tmpvar_3;
  motion.z = length (tmpvar_3.xy);
  motion.xy = (((tmpvar_3.xy / motion.z) * 0.5) + 0.5);
  mediump vec4 tmpvar_4;
  tmpvar_4.w = 0.0;
  tmpvar_4.xy = clamp (motion.xy, 0.0, 1.0);
  tmpvar_4.z = (motion.z * 8.0);
  gl_FragData[0] = tmpvar_4;
}



#endif""
}

SubProgram ""flash "" {
Keywords { }
Matrix 0 [glstate_matrix_mvp]
Matrix 4 [_EFLOW_PREV_MATRIX_MVP]
Matrix 8 [_EFLOW_CURR_MATRIX_MVP]
""agal_vs
[bc]
bdaaaaaaaaaaaiadaaaaaaoeaaaaaaaaadaaaaoeabaaaaaa dp4 o0.w, a0, c3
bdaaaaaaaaaaaeadaaaaaaoeaaaaaaaaacaaaaoeabaaaaaa dp4 o0.z, a0, c2
bdaaaaaaaaaaacadaaaaaaoeaaaaaaaaabaaaaoeabaaaaaa dp4 o0.y, a0, c1
bdaaaaaaaaaaabadaaaaaaoeaaaaaaaaaaaaaaoeabaaaaaa dp4 o0.x, a0, c0
bdaaaaaaaaaaaiaeaaaaaaoeaaaaaaaaahaaaaoeabaaaaaa dp4 v0.w, a0, c7
bdaaaaaaaaaaaeaeaaaaaaoeaaaaaaaaagaaaaoeabaaaaaa dp4 v0.z, a0, c6
bdaaaaaaaaaaacaeaaaaaaoeaaaaaaaaafaaaaoeabaaaaaa dp4 v0.y, a0, c5
bdaaaaaaaaaaabaeaaaaaaoeaaaaaaaaaeaaaaoeabaaaaaa dp4 v0.x, a0, c4
bdaaaaaaabaaaiaeaaaaaaoeaaaaaaaaalaaaaoeabaaaaaa dp4 v1.w, a0, c11
bdaaaaaaabaaaeaeaaaaaaoeaaaaaaaaakaaaaoeabaaaaaa dp4 v1.z, a0, c10
bdaaaaaaabaaacaeaaaaaaoeaaaaaaaaajaaaaoeabaaaaaa dp4 v1.y, a0, c9
bdaaaaaaabaaabaeaaaaaaoeaaaaaaaaaiaaaaoeabaaaaaa dp4 v1.x, a0, c8
""
}

}
Program ""fp"" {
// Fragment combos: 1
//   opengl - ALU: 13 to 13, TEX: 0 to 0
//   d3d9 - ALU: 14 to 14
SubProgram ""opengl "" {
Keywords { }
""!!ARBfp1.0
OPTION ARB_precision_hint_fastest;
# 13 ALU, 0 TEX
PARAM c[1] = { { 0.5, 8, 0 } };
TEMP R0;
RCP R0.y, fragment.texcoord[0].w;
MUL R0.zw, fragment.texcoord[0].xyxy, R0.y;
RCP R0.x, fragment.texcoord[1].w;
MUL R0.xy, fragment.texcoord[1], R0.x;
ADD R0.xy, R0, -R0.zwzw;
MUL R0.zw, R0.xyxy, R0.xyxy;
ADD R0.z, R0, R0.w;
RSQ R0.z, R0.z;
MUL R0.xy, R0.z, R0;
RCP R0.z, R0.z;
MAD_SAT result.color.xy, R0, c[0].x, c[0].x;
MUL result.color.z, R0, c[0].y;
MOV result.color.w, c[0].z;
END
# 13 instructions, 1 R-regs
""
}

SubProgram ""d3d9 "" {
Keywords { }
""ps_2_0
; 14 ALU
def c0, 8.00000000, 0.50000000, 0.00000000, 0
dcl t0.xyzw
dcl t1.xyzw
rcp r1.x, t0.w
rcp r0.x, t1.w
mul r0.xy, t1, r0.x
mul r1.xy, t0, r1.x
add_pp r1.xy, r0, -r1
mul_pp r0.xy, r1, r1
add_pp r0.x, r0, r0.y
rsq_pp r0.x, r0.x
mul_pp r1.xy, r0.x, r1
rcp_pp r0.x, r0.x
mad_sat r1.xy, r1, c0.y, c0.y
mov_pp r1.w, c0.z
mul_pp r1.z, r0.x, c0.x
mov_pp oC0, r1
""
}

SubProgram ""gles "" {
Keywords { }
""!!GLES""
}

SubProgram ""glesdesktop "" {
Keywords { }
""!!GLES""
}

SubProgram ""flash "" {
Keywords { }
""agal_ps
c0 8.0 0.5 0.0 0.0
[bc]
afaaaaaaabaaabacaaaaaappaeaaaaaaaaaaaaaaaaaaaaaa rcp r1.x, v0.w
afaaaaaaaaaaabacabaaaappaeaaaaaaaaaaaaaaaaaaaaaa rcp r0.x, v1.w
adaaaaaaaaaaadacabaaaaoeaeaaaaaaaaaaaaaaacaaaaaa mul r0.xy, v1, r0.x
adaaaaaaabaaadacaaaaaaoeaeaaaaaaabaaaaaaacaaaaaa mul r1.xy, v0, r1.x
acaaaaaaabaaadacaaaaaafeacaaaaaaabaaaafeacaaaaaa sub r1.xy, r0.xyyy, r1.xyyy
adaaaaaaaaaaadacabaaaafeacaaaaaaabaaaafeacaaaaaa mul r0.xy, r1.xyyy, r1.xyyy
abaaaaaaaaaaabacaaaaaaaaacaaaaaaaaaaaaffacaaaaaa add r0.x, r0.x, r0.y
akaaaaaaaaaaabacaaaaaaaaacaaaaaaaaaaaaaaaaaaaaaa rsq r0.x, r0.x
adaaaaaaabaaadacaaaaaaaaacaaaaaaabaaaafeacaaaaaa mul r1.xy, r0.x, r1.xyyy
afaaaaaaaaaaabacaaaaaaaaacaaaaaaaaaaaaaaaaaaaaaa rcp r0.x, r0.x
adaaaaaaabaaadacabaaaafeacaaaaaaaaaaaaffabaaaaaa mul r1.xy, r1.xyyy, c0.y
abaaaaaaabaaadacabaaaafeacaaaaaaaaaaaaffabaaaaaa add r1.xy, r1.xyyy, c0.y
bgaaaaaaabaaadacabaaaafeacaaaaaaaaaaaaaaaaaaaaaa sat r1.xy, r1.xyyy
aaaaaaaaabaaaiacaaaaaakkabaaaaaaaaaaaaaaaaaaaaaa mov r1.w, c0.z
adaaaaaaabaaaeacaaaaaaaaacaaaaaaaaaaaaaaabaaaaaa mul r1.z, r0.x, c0.x
aaaaaaaaaaaaapadabaaaaoeacaaaaaaaaaaaaaaaaaaaaaa mov o0, r1
""
}

}

#LINE 49

			}
		}
		FallBack Off
	} ";
#endregion
}
