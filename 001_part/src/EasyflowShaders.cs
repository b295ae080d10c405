/*
 * Returns ShaderLab source text for a hidden shader named "Hidden/EasyflowVectors", picking one of
 * two long string literals by the running engine's version prefix. Each text writes, per pixel, a
 * screen-space motion direction packed into 0..1, a scaled motion length, and an object id in
 * alpha. It has an opaque SubShader and an alpha-cutout SubShader with FallBack Off. Nothing in
 * this class compiles the text or caches it, and there is no shared state.
 */
using System;
using UnityEngine;
using System.Collections;

/// <summary>
/// Holds no fields or instances. Its only member is the static Vectors property, so callers use
/// EasyflowShaders.Vectors directly. The two shader texts are built only from literals joined with
/// +, so C# folds each into one constant string at compile time, and reading the property does no
/// runtime concatenation.
/// </summary>
class EasyflowShaders {

	/// <summary>
	/// Gives the caller a whole shader as text, not a compiled shader or material. Both branches
	/// declare the same properties (_MainTex defaulting to white, _Cutoff in 0..1 defaulting to
	/// 0.25). They also read the same uniforms: _EFLOW_PREV_MATRIX_MVP, _EFLOW_CURR_MATRIX_MVP,
	/// _EFLOW_SKINNED and _EFLOW_OBJID. Whatever code sets those values must use exactly these
	/// names, or the shader reads its defaults instead.
	/// </summary>
	internal static string Vectors {

		// Chooses the text by testing Application.unityVersion with StartsWith, first for "4." and
		// then for "3.". A version starting with neither gets the empty string at the end. Each
		// call repeats the test; the result is not stored.
		get {
	 		
			// For a "4." version this branch's text carries programs for more renderers than the
			// "3." text, including d3d11 and d3d11_9x blocks. Those blocks hold encoded program
			// data written as text. Editing the readable GLSL, ARB or d3d9 parts does not change
			// them, so any change to the motion math has to be made again in every renderer block.
			if(Application.unityVersion.StartsWith("4.")){
			
		// In the vertex stage, each vertex is projected three ways: by the engine's MVP for the
		// screen position, and by the previous and current matrices into TEXCOORD0 and TEXCOORD1.
		// The uv1 channel goes into TEXCOORD2 as (x, y, 0, 1). In the fragment stage, each
		// projection is divided by its own w, and prev is subtracted from curr. That difference is
		// mixed toward TEXCOORD2 by _EFLOW_SKINNED: 0 keeps the matrix difference and 1 uses the
		// uv1 vector. For example, prev (0.1, 0.2) and curr (0.4, 0.6) give (0.3, 0.4) with length
		// 0.5. That writes xy = (0.6, 0.8) * 0.5 + 0.5 = (0.8, 0.9), z = 0.5 * 8 = 4, and w =
		// _EFLOW_OBJID.
		return 	"\t\t"+
				"\n"+
				"\t\tShader \"Hidden/EasyflowVectors\" {\n"+
				"\t\tProperties {\n"+
				"\t\t_MainTex (\"Base (RGB)\", 2D) = \"white\" {}\n"+
				"\t\t_Cutoff (\"Alpha cutoff\", Range(0,1)) = 0.25\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubShader {\n"+
				"\t\tTags { \"Queue\"=\"Geometry\" \"RenderType\"=\"Opaque\" }\n"+
				"\t\tBlend Off Fog { Mode off }\t\t\t\t\n"+
				"\t\tPass {\n"+
				"\t\tProgram \"vp\" {\n"+
				"\t\t// Vertex combos: 1\n"+
				"\t\t//   opengl - ALU: 14 to 14\n"+
				"\t\t//   d3d9 - ALU: 16 to 16\n"+
				"\t\t//   d3d11 - ALU: 5 to 5, TEX: 0 to 0, FLOW: 1 to 1\n"+
				"\t\t//   d3d11_9x - ALU: 5 to 5, TEX: 0 to 0, FLOW: 1 to 1\n"+
				"\t\tSubProgram \"opengl \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\tBind \"vertex\" Vertex\n"+
				"\t\tBind \"texcoord1\" TexCoord1\n"+
				"\t\tMatrix 5 [_EFLOW_PREV_MATRIX_MVP]\n"+
				"\t\tMatrix 9 [_EFLOW_CURR_MATRIX_MVP]\n"+
				"\t\t\"!!ARBvp1.0\n"+
				"\t\t# 14 ALU\n"+
				"\t\tPARAM c[13] = { { 0, 1 },\n"+
				"\t\tstate.matrix.mvp,\n"+
				"\t\tprogram.local[5..12] };\n"+
				"\t\tMOV result.texcoord[2].xy, vertex.texcoord[1];\n"+
				"\t\tMOV result.texcoord[2].zw, c[0].xyxy;\n"+
				"\t\tDP4 result.position.w, vertex.position, c[4];\n"+
				"\t\tDP4 result.position.z, vertex.position, c[3];\n"+
				"\t\tDP4 result.position.y, vertex.position, c[2];\n"+
				"\t\tDP4 result.position.x, vertex.position, c[1];\n"+
				"\t\tDP4 result.texcoord[0].w, vertex.position, c[8];\n"+
				"\t\tDP4 result.texcoord[0].z, vertex.position, c[7];\n"+
				"\t\tDP4 result.texcoord[0].y, vertex.position, c[6];\n"+
				"\t\tDP4 result.texcoord[0].x, vertex.position, c[5];\n"+
				"\t\tDP4 result.texcoord[1].w, vertex.position, c[12];\n"+
				"\t\tDP4 result.texcoord[1].z, vertex.position, c[11];\n"+
				"\t\tDP4 result.texcoord[1].y, vertex.position, c[10];\n"+
				"\t\tDP4 result.texcoord[1].x, vertex.position, c[9];\n"+
				"\t\tEND\n"+
				"\t\t# 14 instructions, 0 R-regs\n"+
				"\t\t\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"d3d9 \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\tBind \"vertex\" Vertex\n"+
				"\t\tBind \"texcoord1\" TexCoord1\n"+
				"\t\tMatrix 0 [glstate_matrix_mvp]\n"+
				"\t\tMatrix 4 [_EFLOW_PREV_MATRIX_MVP]\n"+
				"\t\tMatrix 8 [_EFLOW_CURR_MATRIX_MVP]\n"+
				"\t\t\"vs_2_0\n"+
				"\t\t; 16 ALU\n"+
				"\t\tdef c12, 0.00000000, 1.00000000, 0, 0\n"+
				"\t\tdcl_position0 v0\n"+
				"\t\tdcl_texcoord1 v1\n"+
				"\t\tdp4 r0.x, v0, c5\n"+
				"\t\tmov oT0.y, -r0.x\n"+
				"\t\tdp4 r0.x, v0, c9\n"+
				"\t\tmov oT2.xy, v1\n"+
				"\t\tmov oT2.zw, c12.xyxy\n"+
				"\t\tdp4 oPos.w, v0, c3\n"+
				"\t\tdp4 oPos.z, v0, c2\n"+
				"\t\tdp4 oPos.y, v0, c1\n"+
				"\t\tdp4 oPos.x, v0, c0\n"+
				"\t\tdp4 oT0.w, v0, c7\n"+
				"\t\tdp4 oT0.z, v0, c6\n"+
				"\t\tdp4 oT0.x, v0, c4\n"+
				"\t\tmov oT1.y, -r0.x\n"+
				"\t\tdp4 oT1.w, v0, c11\n"+
				"\t\tdp4 oT1.z, v0, c10\n"+
				"\t\tdp4 oT1.x, v0, c8\n"+
				"\t\t\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"d3d11 \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\tBind \"vertex\" Vertex\n"+
				"\t\tBind \"texcoord1\" TexCoord1\n"+
				"\t\tConstBuffer \"$Globals\" 160 // 144 used size, 5 vars\n"+
				"\t\tMatrix 16 [_EFLOW_PREV_MATRIX_MVP] 4\n"+
				"\t\tMatrix 80 [_EFLOW_CURR_MATRIX_MVP] 4\n"+
				"\t\tConstBuffer \"UnityPerDraw\" 336 // 64 used size, 6 vars\n"+
				"\t\tMatrix 0 [glstate_matrix_mvp] 4\n"+
				"\t\tBindCB \"$Globals\" 0\n"+
				"\t\tBindCB \"UnityPerDraw\" 1\n"+
				"\t\t// 17 instructions, 1 temp regs, 0 temp arrays:\n"+
				"\t\t// ALU 5 float, 0 int, 0 uint\n"+
				"\t\t// TEX 0 (0 load, 0 comp, 0 bias, 0 grad)\n"+
				"\t\t// FLOW 1 static, 0 dynamic\n"+
				"\t\t\"vs_4_0\n"+
				"\t\teefieceddpoboolkmoicldlhjhkbjofbkggfppaaabaaaaaanmadaaaaadaaaaaa\n"+
				"\t\tcmaaaaaaiaaaaaaaaiabaaaaejfdeheoemaaaaaaacaaaaaaaiaaaaaadiaaaaaa\n"+
				"\t\taaaaaaaaaaaaaaaaadaaaaaaaaaaaaaaapapaaaaebaaaaaaabaaaaaaaaaaaaaa\n"+
				"\t\tadaaaaaaabaaaaaaadadaaaafaepfdejfeejepeoaafeeffiedepepfceeaaklkl\n"+
				"\t\tepfdeheoiaaaaaaaaeaaaaaaaiaaaaaagiaaaaaaaaaaaaaaabaaaaaaadaaaaaa\n"+
				"\t\taaaaaaaaapaaaaaaheaaaaaaaaaaaaaaaaaaaaaaadaaaaaaabaaaaaaapaaaaaa\n"+
				"\t\theaaaaaaabaaaaaaaaaaaaaaadaaaaaaacaaaaaaapaaaaaaheaaaaaaacaaaaaa\n"+
				"\t\taaaaaaaaadaaaaaaadaaaaaaapaaaaaafdfgfpfagphdgjhegjgpgoaafeeffied\n"+
				"\t\tepepfceeaaklklklfdeieefcmmacaaaaeaaaabaaldaaaaaafjaaaaaeegiocaaa\n"+
				"\t\taaaaaaaaajaaaaaafjaaaaaeegiocaaaabaaaaaaaeaaaaaafpaaaaadpcbabaaa\n"+
				"\t\taaaaaaaafpaaaaaddcbabaaaabaaaaaaghaaaaaepccabaaaaaaaaaaaabaaaaaa\n"+
				"\t\tgfaaaaadpccabaaaabaaaaaagfaaaaadpccabaaaacaaaaaagfaaaaadpccabaaa\n"+
				"\t\tadaaaaaagiaaaaacabaaaaaadiaaaaaipcaabaaaaaaaaaaafgbfbaaaaaaaaaaa\n"+
				"\t\tegiocaaaabaaaaaaabaaaaaadcaaaaakpcaabaaaaaaaaaaaegiocaaaabaaaaaa\n"+
				"\t\taaaaaaaaagbabaaaaaaaaaaaegaobaaaaaaaaaaadcaaaaakpcaabaaaaaaaaaaa\n"+
				"\t\tegiocaaaabaaaaaaacaaaaaakgbkbaaaaaaaaaaaegaobaaaaaaaaaaadcaaaaak\n"+
				"\t\tpccabaaaaaaaaaaaegiocaaaabaaaaaaadaaaaaapgbpbaaaaaaaaaaaegaobaaa\n"+
				"\t\taaaaaaaadiaaaaaipcaabaaaaaaaaaaafgbfbaaaaaaaaaaaegiocaaaaaaaaaaa\n"+
				"\t\tacaaaaaadcaaaaakpcaabaaaaaaaaaaaegiocaaaaaaaaaaaabaaaaaaagbabaaa\n"+
				"\t\taaaaaaaaegaobaaaaaaaaaaadcaaaaakpcaabaaaaaaaaaaaegiocaaaaaaaaaaa\n"+
				"\t\tadaaaaaakgbkbaaaaaaaaaaaegaobaaaaaaaaaaadcaaaaakpcaabaaaaaaaaaaa\n"+
				"\t\tegiocaaaaaaaaaaaaeaaaaaapgbpbaaaaaaaaaaaegaobaaaaaaaaaaadiaaaaak\n"+
				"\t\tpccabaaaabaaaaaaegaobaaaaaaaaaaaaceaaaaaaaaaiadpaaaaialpaaaaiadp\n"+
				"\t\taaaaiadpdiaaaaaipcaabaaaaaaaaaaafgbfbaaaaaaaaaaaegiocaaaaaaaaaaa\n"+
				"\t\tagaaaaaadcaaaaakpcaabaaaaaaaaaaaegiocaaaaaaaaaaaafaaaaaaagbabaaa\n"+
				"\t\taaaaaaaaegaobaaaaaaaaaaadcaaaaakpcaabaaaaaaaaaaaegiocaaaaaaaaaaa\n"+
				"\t\tahaaaaaakgbkbaaaaaaaaaaaegaobaaaaaaaaaaadcaaaaakpcaabaaaaaaaaaaa\n"+
				"\t\tegiocaaaaaaaaaaaaiaaaaaapgbpbaaaaaaaaaaaegaobaaaaaaaaaaadiaaaaak\n"+
				"\t\tpccabaaaacaaaaaaegaobaaaaaaaaaaaaceaaaaaaaaaiadpaaaaialpaaaaiadp\n"+
				"\t\taaaaiadpdgaaaaafdccabaaaadaaaaaaegbabaaaabaaaaaadgaaaaaimccabaaa\n"+
				"\t\tadaaaaaaaceaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaiadpdoaaaaab\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"gles \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\t\"!!GLES\n"+
				"\t\t#define SHADER_API_GLES 1\n"+
				"\t\t#define tex2D texture2D\n"+
				"\n"+
				"\n"+
				"\t\t#ifdef VERTEX\n"+
				"\t\t#define gl_ModelViewProjectionMatrix glstate_matrix_mvp\n"+
				"\t\tuniform mat4 glstate_matrix_mvp;\n"+
				"\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD2;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD1;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD0;\n"+
				"\n"+
				"\t\tuniform highp mat4 _EFLOW_PREV_MATRIX_MVP;\n"+
				"\t\tuniform highp mat4 _EFLOW_CURR_MATRIX_MVP;\n"+
				"\t\tattribute vec4 _glesMultiTexCoord1;\n"+
				"\t\tattribute vec4 _glesVertex;\n"+
				"\t\tvoid main ()\n"+
				"\t\t{\n"+
				"\t\thighp vec4 tmpvar_1;\n"+
				"\t\ttmpvar_1.zw = vec2(0.000000, 1.00000);\n"+
				"\t\ttmpvar_1.xy = _glesMultiTexCoord1.xy;\n"+
				"\t\tgl_Position = (gl_ModelViewProjectionMatrix * _glesVertex);\n"+
				"\t\txlv_TEXCOORD0 = (_EFLOW_PREV_MATRIX_MVP * _glesVertex);\n"+
				"\t\txlv_TEXCOORD1 = (_EFLOW_CURR_MATRIX_MVP * _glesVertex);\n"+
				"\t\txlv_TEXCOORD2 = tmpvar_1;\n"+
				"\t\t}\n"+
				"\n"+
				"\n"+
				"\n"+
				"\t\t#endif\n"+
				"\t\t#ifdef FRAGMENT\n"+
				"\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD2;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD1;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD0;\n"+
				"\t\tuniform highp float _EFLOW_SKINNED;\n"+
				"\t\tuniform highp float _EFLOW_OBJID;\n"+
				"\t\tvoid main ()\n"+
				"\t\t{\n"+
				"\t\tmediump vec4 tmpvar_1;\n"+
				"\t\tmediump vec3 motion_2;\n"+
				"\t\tmediump vec4 pos_curr_3;\n"+
				"\t\tmediump vec4 pos_prev_4;\n"+
				"\t\thighp vec4 tmpvar_5;\n"+
				"\t\ttmpvar_5 = (xlv_TEXCOORD0 / xlv_TEXCOORD0.w);\n"+
				"\t\tpos_prev_4 = tmpvar_5;\n"+
				"\t\thighp vec4 tmpvar_6;\n"+
				"\t\ttmpvar_6 = (xlv_TEXCOORD1 / xlv_TEXCOORD1.w);\n"+
				"\t\tpos_curr_3 = tmpvar_6;\n"+
				"\t\tmediump vec4 arg0_7;\n"+
				"\t\targ0_7 = (pos_curr_3 - pos_prev_4);\n"+
				"\t\thighp vec3 tmpvar_8;\n"+
				"\t\ttmpvar_8 = mix (arg0_7, xlv_TEXCOORD2, vec4(_EFLOW_SKINNED)).xyz;\n"+
				"\t\tmotion_2 = tmpvar_8;\n"+
				"\t\tmotion_2.z = sqrt(dot (motion_2.xy, motion_2.xy));\n"+
				"\t\tmotion_2.xy = (((motion_2.xy / motion_2.z) * 0.500000) + 0.500000);\n"+
				"\t\tmediump vec2 tmpvar_9;\n"+
				"\t\ttmpvar_9 = clamp (motion_2.xy, 0.000000, 1.00000);\n"+
				"\t\thighp vec4 tmpvar_10;\n"+
				"\t\ttmpvar_10.xy = tmpvar_9;\n"+
				"\t\ttmpvar_10.z = (motion_2.z * 8.00000);\n"+
				"\t\ttmpvar_10.w = _EFLOW_OBJID;\n"+
				"\t\ttmpvar_1 = tmpvar_10;\n"+
				"\t\tgl_FragData[0] = tmpvar_1;\n"+
				"\t\t}\n"+
				"\n"+
				"\n"+
				"\n"+
				"\t\t#endif\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"glesdesktop \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\t\"!!GLES\n"+
				"\t\t#define SHADER_API_GLES 1\n"+
				"\t\t#define tex2D texture2D\n"+
				"\n"+
				"\n"+
				"\t\t#ifdef VERTEX\n"+
				"\t\t#define gl_ModelViewProjectionMatrix glstate_matrix_mvp\n"+
				"\t\tuniform mat4 glstate_matrix_mvp;\n"+
				"\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD2;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD1;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD0;\n"+
				"\n"+
				"\t\tuniform highp mat4 _EFLOW_PREV_MATRIX_MVP;\n"+
				"\t\tuniform highp mat4 _EFLOW_CURR_MATRIX_MVP;\n"+
				"\t\tattribute vec4 _glesMultiTexCoord1;\n"+
				"\t\tattribute vec4 _glesVertex;\n"+
				"\t\tvoid main ()\n"+
				"\t\t{\n"+
				"\t\thighp vec4 tmpvar_1;\n"+
				"\t\ttmpvar_1.zw = vec2(0.000000, 1.00000);\n"+
				"\t\ttmpvar_1.xy = _glesMultiTexCoord1.xy;\n"+
				"\t\tgl_Position = (gl_ModelViewProjectionMatrix * _glesVertex);\n"+
				"\t\txlv_TEXCOORD0 = (_EFLOW_PREV_MATRIX_MVP * _glesVertex);\n"+
				"\t\txlv_TEXCOORD1 = (_EFLOW_CURR_MATRIX_MVP * _glesVertex);\n"+
				"\t\txlv_TEXCOORD2 = tmpvar_1;\n"+
				"\t\t}\n"+
				"\n"+
				"\n"+
				"\n"+
				"\t\t#endif\n"+
				"\t\t#ifdef FRAGMENT\n"+
				"\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD2;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD1;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD0;\n"+
				"\t\tuniform highp float _EFLOW_SKINNED;\n"+
				"\t\tuniform highp float _EFLOW_OBJID;\n"+
				"\t\tvoid main ()\n"+
				"\t\t{\n"+
				"\t\tmediump vec4 tmpvar_1;\n"+
				"\t\tmediump vec3 motion_2;\n"+
				"\t\tmediump vec4 pos_curr_3;\n"+
				"\t\tmediump vec4 pos_prev_4;\n"+
				"\t\thighp vec4 tmpvar_5;\n"+
				"\t\ttmpvar_5 = (xlv_TEXCOORD0 / xlv_TEXCOORD0.w);\n"+
				"\t\tpos_prev_4 = tmpvar_5;\n"+
				"\t\thighp vec4 tmpvar_6;\n"+
				"\t\ttmpvar_6 = (xlv_TEXCOORD1 / xlv_TEXCOORD1.w);\n"+
				"\t\tpos_curr_3 = tmpvar_6;\n"+
				"\t\tmediump vec4 arg0_7;\n"+
				"\t\targ0_7 = (pos_curr_3 - pos_prev_4);\n"+
				"\t\thighp vec3 tmpvar_8;\n"+
				"\t\ttmpvar_8 = mix (arg0_7, xlv_TEXCOORD2, vec4(_EFLOW_SKINNED)).xyz;\n"+
				"\t\tmotion_2 = tmpvar_8;\n"+
				"\t\tmotion_2.z = sqrt(dot (motion_2.xy, motion_2.xy));\n"+
				"\t\tmotion_2.xy = (((motion_2.xy / motion_2.z) * 0.500000) + 0.500000);\n"+
				"\t\tmediump vec2 tmpvar_9;\n"+
				"\t\ttmpvar_9 = clamp (motion_2.xy, 0.000000, 1.00000);\n"+
				"\t\thighp vec4 tmpvar_10;\n"+
				"\t\ttmpvar_10.xy = tmpvar_9;\n"+
				"\t\ttmpvar_10.z = (motion_2.z * 8.00000);\n"+
				"\t\ttmpvar_10.w = _EFLOW_OBJID;\n"+
				"\t\ttmpvar_1 = tmpvar_10;\n"+
				"\t\tgl_FragData[0] = tmpvar_1;\n"+
				"\t\t}\n"+
				"\n"+
				"\n"+
				"\n"+
				"\t\t#endif\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"flash \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\tBind \"vertex\" Vertex\n"+
				"\t\tBind \"texcoord1\" TexCoord1\n"+
				"\t\tMatrix 0 [glstate_matrix_mvp]\n"+
				"\t\tMatrix 4 [_EFLOW_PREV_MATRIX_MVP]\n"+
				"\t\tMatrix 8 [_EFLOW_CURR_MATRIX_MVP]\n"+
				"\t\t\"agal_vs\n"+
				"\t\tc12 0.0 1.0 0.0 0.0\n"+
				"\t\t[bc]\n"+
				"\t\taaaaaaaaacaaadaeaeaaaaoeaaaaaaaaaaaaaaaaaaaaaaaa mov v2.xy, a4\n"+
				"\t\taaaaaaaaacaaamaeamaaaaeeabaaaaaaaaaaaaaaaaaaaaaa mov v2.zw, c12.xyxy\n"+
				"\t\tbdaaaaaaaaaaaiadaaaaaaoeaaaaaaaaadaaaaoeabaaaaaa dp4 o0.w, a0, c3\n"+
				"\t\tbdaaaaaaaaaaaeadaaaaaaoeaaaaaaaaacaaaaoeabaaaaaa dp4 o0.z, a0, c2\n"+
				"\t\tbdaaaaaaaaaaacadaaaaaaoeaaaaaaaaabaaaaoeabaaaaaa dp4 o0.y, a0, c1\n"+
				"\t\tbdaaaaaaaaaaabadaaaaaaoeaaaaaaaaaaaaaaoeabaaaaaa dp4 o0.x, a0, c0\n"+
				"\t\tbdaaaaaaaaaaaiaeaaaaaaoeaaaaaaaaahaaaaoeabaaaaaa dp4 v0.w, a0, c7\n"+
				"\t\tbdaaaaaaaaaaaeaeaaaaaaoeaaaaaaaaagaaaaoeabaaaaaa dp4 v0.z, a0, c6\n"+
				"\t\tbdaaaaaaaaaaacaeaaaaaaoeaaaaaaaaafaaaaoeabaaaaaa dp4 v0.y, a0, c5\n"+
				"\t\tbdaaaaaaaaaaabaeaaaaaaoeaaaaaaaaaeaaaaoeabaaaaaa dp4 v0.x, a0, c4\n"+
				"\t\tbdaaaaaaabaaaiaeaaaaaaoeaaaaaaaaalaaaaoeabaaaaaa dp4 v1.w, a0, c11\n"+
				"\t\tbdaaaaaaabaaaeaeaaaaaaoeaaaaaaaaakaaaaoeabaaaaaa dp4 v1.z, a0, c10\n"+
				"\t\tbdaaaaaaabaaacaeaaaaaaoeaaaaaaaaajaaaaoeabaaaaaa dp4 v1.y, a0, c9\n"+
				"\t\tbdaaaaaaabaaabaeaaaaaaoeaaaaaaaaaiaaaaoeabaaaaaa dp4 v1.x, a0, c8\n"+
				"\t\t\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"d3d11_9x \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\tBind \"vertex\" Vertex\n"+
				"\t\tBind \"texcoord1\" TexCoord1\n"+
				"\t\tConstBuffer \"$Globals\" 160 // 144 used size, 5 vars\n"+
				"\t\tMatrix 16 [_EFLOW_PREV_MATRIX_MVP] 4\n"+
				"\t\tMatrix 80 [_EFLOW_CURR_MATRIX_MVP] 4\n"+
				"\t\tConstBuffer \"UnityPerDraw\" 336 // 64 used size, 6 vars\n"+
				"\t\tMatrix 0 [glstate_matrix_mvp] 4\n"+
				"\t\tBindCB \"$Globals\" 0\n"+
				"\t\tBindCB \"UnityPerDraw\" 1\n"+
				"\t\t// 17 instructions, 1 temp regs, 0 temp arrays:\n"+
				"\t\t// ALU 5 float, 0 int, 0 uint\n"+
				"\t\t// TEX 0 (0 load, 0 comp, 0 bias, 0 grad)\n"+
				"\t\t// FLOW 1 static, 0 dynamic\n"+
				"\t\t\"vs_4_0_level_9_3\n"+
				"\t\teefiecedhekkkocbajdijcdppgijhnghmipajmdiabaaaaaajiafaaaaaeaaaaaa\n"+
				"\t\tdaaaaaaaoiabaaaalmaeaaaabaafaaaaebgpgodjlaabaaaalaabaaaaaaacpopp\n"+
				"\t\thaabaaaaeaaaaaaaacaaceaaaaaadmaaaaaadmaaaaaaceaaabaadmaaaaaaabaa\n"+
				"\t\taiaaabaaaaaaaaaaabaaaaaaaeaaajaaaaaaaaaaaaaaaaaaabacpoppfbaaaaaf\n"+
				"\t\tanaaapkaaaaaiadpaaaaialpaaaaaaaaaaaaaaaabpaaaaacafaaaaiaaaaaapja\n"+
				"\t\tbpaaaaacafaaabiaabaaapjaafaaaaadaaaaapiaaaaaffjaakaaoekaaeaaaaae\n"+
				"\t\taaaaapiaajaaoekaaaaaaajaaaaaoeiaaeaaaaaeaaaaapiaalaaoekaaaaakkja\n"+
				"\t\taaaaoeiaaeaaaaaeaaaaapiaamaaoekaaaaappjaaaaaoeiaaeaaaaaeaaaaadma\n"+
				"\t\taaaappiaaaaaoekaaaaaoeiaabaaaaacaaaaammaaaaaoeiaafaaaaadaaaaapia\n"+
				"\t\taaaaffjaacaaoekaaeaaaaaeaaaaapiaabaaoekaaaaaaajaaaaaoeiaaeaaaaae\n"+
				"\t\taaaaapiaadaaoekaaaaakkjaaaaaoeiaaeaaaaaeaaaaapiaaeaaoekaaaaappja\n"+
				"\t\taaaaoeiaafaaaaadaaaaapoaaaaaoeiaanaaaekaafaaaaadaaaaapiaaaaaffja\n"+
				"\t\tagaaoekaaeaaaaaeaaaaapiaafaaoekaaaaaaajaaaaaoeiaaeaaaaaeaaaaapia\n"+
				"\t\tahaaoekaaaaakkjaaaaaoeiaaeaaaaaeaaaaapiaaiaaoekaaaaappjaaaaaoeia\n"+
				"\t\tafaaaaadabaaapoaaaaaoeiaanaaaekaaeaaaaaeacaaapoaabaaaejaanaakaka\n"+
				"\t\tanaackkappppaaaafdeieefcmmacaaaaeaaaabaaldaaaaaafjaaaaaeegiocaaa\n"+
				"\t\taaaaaaaaajaaaaaafjaaaaaeegiocaaaabaaaaaaaeaaaaaafpaaaaadpcbabaaa\n"+
				"\t\taaaaaaaafpaaaaaddcbabaaaabaaaaaaghaaaaaepccabaaaaaaaaaaaabaaaaaa\n"+
				"\t\tgfaaaaadpccabaaaabaaaaaagfaaaaadpccabaaaacaaaaaagfaaaaadpccabaaa\n"+
				"\t\tadaaaaaagiaaaaacabaaaaaadiaaaaaipcaabaaaaaaaaaaafgbfbaaaaaaaaaaa\n"+
				"\t\tegiocaaaabaaaaaaabaaaaaadcaaaaakpcaabaaaaaaaaaaaegiocaaaabaaaaaa\n"+
				"\t\taaaaaaaaagbabaaaaaaaaaaaegaobaaaaaaaaaaadcaaaaakpcaabaaaaaaaaaaa\n"+
				"\t\tegiocaaaabaaaaaaacaaaaaakgbkbaaaaaaaaaaaegaobaaaaaaaaaaadcaaaaak\n"+
				"\t\tpccabaaaaaaaaaaaegiocaaaabaaaaaaadaaaaaapgbpbaaaaaaaaaaaegaobaaa\n"+
				"\t\taaaaaaaadiaaaaaipcaabaaaaaaaaaaafgbfbaaaaaaaaaaaegiocaaaaaaaaaaa\n"+
				"\t\tacaaaaaadcaaaaakpcaabaaaaaaaaaaaegiocaaaaaaaaaaaabaaaaaaagbabaaa\n"+
				"\t\taaaaaaaaegaobaaaaaaaaaaadcaaaaakpcaabaaaaaaaaaaaegiocaaaaaaaaaaa\n"+
				"\t\tadaaaaaakgbkbaaaaaaaaaaaegaobaaaaaaaaaaadcaaaaakpcaabaaaaaaaaaaa\n"+
				"\t\tegiocaaaaaaaaaaaaeaaaaaapgbpbaaaaaaaaaaaegaobaaaaaaaaaaadiaaaaak\n"+
				"\t\tpccabaaaabaaaaaaegaobaaaaaaaaaaaaceaaaaaaaaaiadpaaaaialpaaaaiadp\n"+
				"\t\taaaaiadpdiaaaaaipcaabaaaaaaaaaaafgbfbaaaaaaaaaaaegiocaaaaaaaaaaa\n"+
				"\t\tagaaaaaadcaaaaakpcaabaaaaaaaaaaaegiocaaaaaaaaaaaafaaaaaaagbabaaa\n"+
				"\t\taaaaaaaaegaobaaaaaaaaaaadcaaaaakpcaabaaaaaaaaaaaegiocaaaaaaaaaaa\n"+
				"\t\tahaaaaaakgbkbaaaaaaaaaaaegaobaaaaaaaaaaadcaaaaakpcaabaaaaaaaaaaa\n"+
				"\t\tegiocaaaaaaaaaaaaiaaaaaapgbpbaaaaaaaaaaaegaobaaaaaaaaaaadiaaaaak\n"+
				"\t\tpccabaaaacaaaaaaegaobaaaaaaaaaaaaceaaaaaaaaaiadpaaaaialpaaaaiadp\n"+
				"\t\taaaaiadpdgaaaaafdccabaaaadaaaaaaegbabaaaabaaaaaadgaaaaaimccabaaa\n"+
				"\t\tadaaaaaaaceaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaiadpdoaaaaabejfdeheo\n"+
				"\t\temaaaaaaacaaaaaaaiaaaaaadiaaaaaaaaaaaaaaaaaaaaaaadaaaaaaaaaaaaaa\n"+
				"\t\tapapaaaaebaaaaaaabaaaaaaaaaaaaaaadaaaaaaabaaaaaaadadaaaafaepfdej\n"+
				"\t\tfeejepeoaafeeffiedepepfceeaaklklepfdeheoiaaaaaaaaeaaaaaaaiaaaaaa\n"+
				"\t\tgiaaaaaaaaaaaaaaabaaaaaaadaaaaaaaaaaaaaaapaaaaaaheaaaaaaaaaaaaaa\n"+
				"\t\taaaaaaaaadaaaaaaabaaaaaaapaaaaaaheaaaaaaabaaaaaaaaaaaaaaadaaaaaa\n"+
				"\t\tacaaaaaaapaaaaaaheaaaaaaacaaaaaaaaaaaaaaadaaaaaaadaaaaaaapaaaaaa\n"+
				"\t\tfdfgfpfagphdgjhegjgpgoaafeeffiedepepfceeaaklklkl\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\t}\n"+
				"\t\tProgram \"fp\" {\n"+
				"\t\t// Fragment combos: 1\n"+
				"\t\t//   opengl - ALU: 15 to 15, TEX: 0 to 0\n"+
				"\t\t//   d3d9 - ALU: 16 to 16\n"+
				"\t\t//   d3d11 - ALU: 8 to 8, TEX: 0 to 0, FLOW: 1 to 1\n"+
				"\t\t//   d3d11_9x - ALU: 8 to 8, TEX: 0 to 0, FLOW: 1 to 1\n"+
				"\t\tSubProgram \"opengl \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\tFloat 0 [_EFLOW_SKINNED]\n"+
				"\t\tFloat 1 [_EFLOW_OBJID]\n"+
				"\t\t\"!!ARBfp1.0\n"+
				"\t\tOPTION ARB_precision_hint_fastest;\n"+
				"\t\t# 15 ALU, 0 TEX\n"+
				"\t\tPARAM c[3] = { program.local[0..1],\n"+
				"\t\t{ 0.5, 8 } };\n"+
				"\t\tTEMP R0;\n"+
				"\t\tRCP R0.y, fragment.texcoord[0].w;\n"+
				"\t\tMUL R0.zw, fragment.texcoord[0].xyxy, R0.y;\n"+
				"\t\tRCP R0.x, fragment.texcoord[1].w;\n"+
				"\t\tMUL R0.xy, fragment.texcoord[1], R0.x;\n"+
				"\t\tADD R0.xy, R0, -R0.zwzw;\n"+
				"\t\tADD R0.zw, fragment.texcoord[2].xyxy, -R0.xyxy;\n"+
				"\t\tMAD R0.xy, R0.zwzw, c[0].x, R0;\n"+
				"\t\tMUL R0.zw, R0.xyxy, R0.xyxy;\n"+
				"\t\tADD R0.z, R0, R0.w;\n"+
				"\t\tRSQ R0.z, R0.z;\n"+
				"\t\tMUL R0.xy, R0.z, R0;\n"+
				"\t\tRCP R0.z, R0.z;\n"+
				"\t\tMAD_SAT result.color.xy, R0, c[2].x, c[2].x;\n"+
				"\t\tMUL result.color.z, R0, c[2].y;\n"+
				"\t\tMOV result.color.w, c[1].x;\n"+
				"\t\tEND\n"+
				"\t\t# 15 instructions, 1 R-regs\n"+
				"\t\t\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"d3d9 \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\tFloat 0 [_EFLOW_SKINNED]\n"+
				"\t\tFloat 1 [_EFLOW_OBJID]\n"+
				"\t\t\"ps_2_0\n"+
				"\t\t; 16 ALU\n"+
				"\t\tdef c2, 0.50000000, 8.00000000, 0, 0\n"+
				"\t\tdcl t0.xyzw\n"+
				"\t\tdcl t1.xyzw\n"+
				"\t\tdcl t2.xy\n"+
				"\t\trcp r1.x, t0.w\n"+
				"\t\trcp r0.x, t1.w\n"+
				"\t\tmul r1.xy, t0, r1.x\n"+
				"\t\tmul r0.xy, t1, r0.x\n"+
				"\t\tadd_pp r0.xy, r0, -r1\n"+
				"\t\tadd_pp r1.xy, t2, -r0\n"+
				"\t\tmad_pp r1.xy, r1, c0.x, r0\n"+
				"\t\tmul_pp r0.xy, r1, r1\n"+
				"\t\tadd_pp r0.x, r0, r0.y\n"+
				"\t\trsq_pp r0.x, r0.x\n"+
				"\t\tmul_pp r1.xy, r0.x, r1\n"+
				"\t\trcp_pp r0.x, r0.x\n"+
				"\t\tmad_sat r1.xy, r1, c2.x, c2.x\n"+
				"\t\tmov_pp r1.w, c1.x\n"+
				"\t\tmul_pp r1.z, r0.x, c2.y\n"+
				"\t\tmov_pp oC0, r1\n"+
				"\t\t\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"d3d11 \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\tConstBuffer \"$Globals\" 160 // 152 used size, 5 vars\n"+
				"\t\tFloat 144 [_EFLOW_SKINNED]\n"+
				"\t\tFloat 148 [_EFLOW_OBJID]\n"+
				"\t\tBindCB \"$Globals\" 0\n"+
				"\t\t// 12 instructions, 1 temp regs, 0 temp arrays:\n"+
				"\t\t// ALU 8 float, 0 int, 0 uint\n"+
				"\t\t// TEX 0 (0 load, 0 comp, 0 bias, 0 grad)\n"+
				"\t\t// FLOW 1 static, 0 dynamic\n"+
				"\t\t\"ps_4_0\n"+
				"\t\teefiecedafbfbodcmffkapabgenfobdjdalkcpdpabaaaaaakaacaaaaadaaaaaa\n"+
				"\t\tcmaaaaaaleaaaaaaoiaaaaaaejfdeheoiaaaaaaaaeaaaaaaaiaaaaaagiaaaaaa\n"+
				"\t\taaaaaaaaabaaaaaaadaaaaaaaaaaaaaaapaaaaaaheaaaaaaaaaaaaaaaaaaaaaa\n"+
				"\t\tadaaaaaaabaaaaaaapalaaaaheaaaaaaabaaaaaaaaaaaaaaadaaaaaaacaaaaaa\n"+
				"\t\tapalaaaaheaaaaaaacaaaaaaaaaaaaaaadaaaaaaadaaaaaaapadaaaafdfgfpfa\n"+
				"\t\tgphdgjhegjgpgoaafeeffiedepepfceeaaklklklepfdeheocmaaaaaaabaaaaaa\n"+
				"\t\taiaaaaaacaaaaaaaaaaaaaaaaaaaaaaaadaaaaaaaaaaaaaaapaaaaaafdfgfpfe\n"+
				"\t\tgbhcghgfheaaklklfdeieefclaabaaaaeaaaaaaagmaaaaaafjaaaaaeegiocaaa\n"+
				"\t\taaaaaaaaakaaaaaagcbaaaadlcbabaaaabaaaaaagcbaaaadlcbabaaaacaaaaaa\n"+
				"\t\tgcbaaaaddcbabaaaadaaaaaagfaaaaadpccabaaaaaaaaaaagiaaaaacabaaaaaa\n"+
				"\t\taoaaaaahdcaabaaaaaaaaaaaegbabaaaabaaaaaapgbpbaaaabaaaaaaaoaaaaah\n"+
				"\t\tmcaabaaaaaaaaaaaagbebaaaacaaaaaapgbpbaaaacaaaaaaaaaaaaaidcaabaaa\n"+
				"\t\taaaaaaaaegaabaiaebaaaaaaaaaaaaaaogakbaaaaaaaaaaaaaaaaaaimcaabaaa\n"+
				"\t\taaaaaaaaagaebaiaebaaaaaaaaaaaaaaagbebaaaadaaaaaadcaaaaakdcaabaaa\n"+
				"\t\taaaaaaaaagiacaaaaaaaaaaaajaaaaaaogakbaaaaaaaaaaaegaabaaaaaaaaaaa\n"+
				"\t\tapaaaaahecaabaaaaaaaaaaaegaabaaaaaaaaaaaegaabaaaaaaaaaaaelaaaaaf\n"+
				"\t\tecaabaaaaaaaaaaackaabaaaaaaaaaaaaoaaaaahdcaabaaaaaaaaaaaegaabaaa\n"+
				"\t\taaaaaaaakgakbaaaaaaaaaaadiaaaaaheccabaaaaaaaaaaackaabaaaaaaaaaaa\n"+
				"\t\tabeaaaaaaaaaaaebdccaaaapdccabaaaaaaaaaaaegaabaaaaaaaaaaaaceaaaaa\n"+
				"\t\taaaaaadpaaaaaadpaaaaaaaaaaaaaaaaaceaaaaaaaaaaadpaaaaaadpaaaaaaaa\n"+
				"\t\taaaaaaaadgaaaaagiccabaaaaaaaaaaabkiacaaaaaaaaaaaajaaaaaadoaaaaab\n"+
				"\t\t\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"gles \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\t\"!!GLES\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"glesdesktop \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\t\"!!GLES\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"flash \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\tFloat 0 [_EFLOW_SKINNED]\n"+
				"\t\tFloat 1 [_EFLOW_OBJID]\n"+
				"\t\t\"agal_ps\n"+
				"\t\tc2 0.5 8.0 0.0 0.0\n"+
				"\t\t[bc]\n"+
				"\t\tafaaaaaaabaaabacaaaaaappaeaaaaaaaaaaaaaaaaaaaaaa rcp r1.x, v0.w\n"+
				"\t\tafaaaaaaaaaaabacabaaaappaeaaaaaaaaaaaaaaaaaaaaaa rcp r0.x, v1.w\n"+
				"\t\tadaaaaaaabaaadacaaaaaaoeaeaaaaaaabaaaaaaacaaaaaa mul r1.xy, v0, r1.x\n"+
				"\t\tadaaaaaaaaaaadacabaaaaoeaeaaaaaaaaaaaaaaacaaaaaa mul r0.xy, v1, r0.x\n"+
				"\t\tacaaaaaaaaaaadacaaaaaafeacaaaaaaabaaaafeacaaaaaa sub r0.xy, r0.xyyy, r1.xyyy\n"+
				"\t\tacaaaaaaabaaadacacaaaaoeaeaaaaaaaaaaaafeacaaaaaa sub r1.xy, v2, r0.xyyy\n"+
				"\t\tadaaaaaaabaaadacabaaaafeacaaaaaaaaaaaaaaabaaaaaa mul r1.xy, r1.xyyy, c0.x\n"+
				"\t\tabaaaaaaabaaadacabaaaafeacaaaaaaaaaaaafeacaaaaaa add r1.xy, r1.xyyy, r0.xyyy\n"+
				"\t\tadaaaaaaaaaaadacabaaaafeacaaaaaaabaaaafeacaaaaaa mul r0.xy, r1.xyyy, r1.xyyy\n"+
				"\t\tabaaaaaaaaaaabacaaaaaaaaacaaaaaaaaaaaaffacaaaaaa add r0.x, r0.x, r0.y\n"+
				"\t\takaaaaaaaaaaabacaaaaaaaaacaaaaaaaaaaaaaaaaaaaaaa rsq r0.x, r0.x\n"+
				"\t\tadaaaaaaabaaadacaaaaaaaaacaaaaaaabaaaafeacaaaaaa mul r1.xy, r0.x, r1.xyyy\n"+
				"\t\tafaaaaaaaaaaabacaaaaaaaaacaaaaaaaaaaaaaaaaaaaaaa rcp r0.x, r0.x\n"+
				"\t\tadaaaaaaabaaadacabaaaafeacaaaaaaacaaaaaaabaaaaaa mul r1.xy, r1.xyyy, c2.x\n"+
				"\t\tabaaaaaaabaaadacabaaaafeacaaaaaaacaaaaaaabaaaaaa add r1.xy, r1.xyyy, c2.x\n"+
				"\t\tbgaaaaaaabaaadacabaaaafeacaaaaaaaaaaaaaaaaaaaaaa sat r1.xy, r1.xyyy\n"+
				"\t\taaaaaaaaabaaaiacabaaaaaaabaaaaaaaaaaaaaaaaaaaaaa mov r1.w, c1.x\n"+
				"\t\tadaaaaaaabaaaeacaaaaaaaaacaaaaaaacaaaaffabaaaaaa mul r1.z, r0.x, c2.y\n"+
				"\t\taaaaaaaaaaaaapadabaaaaoeacaaaaaaaaaaaaaaaaaaaaaa mov o0, r1\n"+
				"\t\t\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"d3d11_9x \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\tConstBuffer \"$Globals\" 160 // 152 used size, 5 vars\n"+
				"\t\tFloat 144 [_EFLOW_SKINNED]\n"+
				"\t\tFloat 148 [_EFLOW_OBJID]\n"+
				"\t\tBindCB \"$Globals\" 0\n"+
				"\t\t// 12 instructions, 1 temp regs, 0 temp arrays:\n"+
				"\t\t// ALU 8 float, 0 int, 0 uint\n"+
				"\t\t// TEX 0 (0 load, 0 comp, 0 bias, 0 grad)\n"+
				"\t\t// FLOW 1 static, 0 dynamic\n"+
				"\t\t\"ps_4_0_level_9_3\n"+
				"\t\teefiecedobjoedopachdocmgaoincjodjfeohbdgabaaaaaaoiadaaaaaeaaaaaa\n"+
				"\t\tdaaaaaaaheabaaaacmadaaaaleadaaaaebgpgodjdmabaaaadmabaaaaaaacpppp\n"+
				"\t\tamabaaaadaaaaaaaabaaceaaaaaadaaaaaaadaaaaaaaceaaaaaadaaaaaaaajaa\n"+
				"\t\tabaaaaaaaaaaaaaaabacppppfbaaaaafabaaapkaaaaaaaaaaaaaaadpaaaaaaeb\n"+
				"\t\taaaaaaaabpaaaaacaaaaaaiaaaaaaplabpaaaaacaaaaaaiaabaaaplabpaaaaac\n"+
				"\t\taaaaaaiaacaaaplaagaaaaacaaaaaiiaaaaapplaafaaaaadaaaacdiaaaaappia\n"+
				"\t\taaaaoelaagaaaaacaaaaaeiaabaapplaaeaaaaaeaaaaadiaabaaoelaaaaakkia\n"+
				"\t\taaaaoeibbcaaaaaeabaacdiaaaaaaakaacaaoelaaaaaoeiafkaaaaaeaaaacbia\n"+
				"\t\tabaaoeiaabaaoeiaabaaaakaahaaaaacaaaacbiaaaaaaaiaafaaaaadaaaaagia\n"+
				"\t\taaaaaaiaabaanaiaagaaaaacaaaacbiaaaaaaaiaafaaaaadabaaceiaaaaaaaia\n"+
				"\t\tabaakkkaaeaaaaaeabaaddiaaaaaojiaabaaffkaabaaffkaabaaaaacabaaciia\n"+
				"\t\taaaaffkaabaaaaacaaaicpiaabaaoeiappppaaaafdeieefclaabaaaaeaaaaaaa\n"+
				"\t\tgmaaaaaafjaaaaaeegiocaaaaaaaaaaaakaaaaaagcbaaaadlcbabaaaabaaaaaa\n"+
				"\t\tgcbaaaadlcbabaaaacaaaaaagcbaaaaddcbabaaaadaaaaaagfaaaaadpccabaaa\n"+
				"\t\taaaaaaaagiaaaaacabaaaaaaaoaaaaahdcaabaaaaaaaaaaaegbabaaaabaaaaaa\n"+
				"\t\tpgbpbaaaabaaaaaaaoaaaaahmcaabaaaaaaaaaaaagbebaaaacaaaaaapgbpbaaa\n"+
				"\t\tacaaaaaaaaaaaaaidcaabaaaaaaaaaaaegaabaiaebaaaaaaaaaaaaaaogakbaaa\n"+
				"\t\taaaaaaaaaaaaaaaimcaabaaaaaaaaaaaagaebaiaebaaaaaaaaaaaaaaagbebaaa\n"+
				"\t\tadaaaaaadcaaaaakdcaabaaaaaaaaaaaagiacaaaaaaaaaaaajaaaaaaogakbaaa\n"+
				"\t\taaaaaaaaegaabaaaaaaaaaaaapaaaaahecaabaaaaaaaaaaaegaabaaaaaaaaaaa\n"+
				"\t\tegaabaaaaaaaaaaaelaaaaafecaabaaaaaaaaaaackaabaaaaaaaaaaaaoaaaaah\n"+
				"\t\tdcaabaaaaaaaaaaaegaabaaaaaaaaaaakgakbaaaaaaaaaaadiaaaaaheccabaaa\n"+
				"\t\taaaaaaaackaabaaaaaaaaaaaabeaaaaaaaaaaaebdccaaaapdccabaaaaaaaaaaa\n"+
				"\t\tegaabaaaaaaaaaaaaceaaaaaaaaaaadpaaaaaadpaaaaaaaaaaaaaaaaaceaaaaa\n"+
				"\t\taaaaaadpaaaaaadpaaaaaaaaaaaaaaaadgaaaaagiccabaaaaaaaaaaabkiacaaa\n"+
				"\t\taaaaaaaaajaaaaaadoaaaaabejfdeheoiaaaaaaaaeaaaaaaaiaaaaaagiaaaaaa\n"+
				"\t\taaaaaaaaabaaaaaaadaaaaaaaaaaaaaaapaaaaaaheaaaaaaaaaaaaaaaaaaaaaa\n"+
				"\t\tadaaaaaaabaaaaaaapalaaaaheaaaaaaabaaaaaaaaaaaaaaadaaaaaaacaaaaaa\n"+
				"\t\tapalaaaaheaaaaaaacaaaaaaaaaaaaaaadaaaaaaadaaaaaaapadaaaafdfgfpfa\n"+
				"\t\tgphdgjhegjgpgoaafeeffiedepepfceeaaklklklepfdeheocmaaaaaaabaaaaaa\n"+
				"\t\taiaaaaaacaaaaaaaaaaaaaaaaaaaaaaaadaaaaaaaaaaaaaaapaaaaaafdfgfpfe\n"+
				"\t\tgbhcghgfheaaklkl\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\t#LINE 62\n"+
				"\n"+
				"\t\t}\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubShader {\t\t\n"+
				"\t\tTags { \"Queue\"=\"AlphaTest\" \"IgnoreProjector\"=\"True\" \"RenderType\"=\"TransparentCutout\" }\n"+
				"\t\tBlend Off Fog { Mode off }\t\t\n"+
				"\t\tPass {\t\t\t\n"+
				"\t\tProgram \"vp\" {\n"+
				"\t\t// Vertex combos: 1\n"+
				"\t\t//   opengl - ALU: 15 to 15\n"+
				"\t\t//   d3d9 - ALU: 17 to 17\n"+
				"\t\t//   d3d11 - ALU: 5 to 5, TEX: 0 to 0, FLOW: 1 to 1\n"+
				"\t\t//   d3d11_9x - ALU: 5 to 5, TEX: 0 to 0, FLOW: 1 to 1\n"+
				"\t\tSubProgram \"opengl \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\tBind \"vertex\" Vertex\n"+
				"\t\tBind \"texcoord\" TexCoord0\n"+
				"\t\tBind \"texcoord1\" TexCoord1\n"+
				"\t\tVector 13 [_MainTex_ST]\n"+
				"\t\tMatrix 5 [_EFLOW_PREV_MATRIX_MVP]\n"+
				"\t\tMatrix 9 [_EFLOW_CURR_MATRIX_MVP]\n"+
				"\t\t\"!!ARBvp1.0\n"+
				"\t\t# 15 ALU\n"+
				"\t\tPARAM c[14] = { { 0, 1 },\n"+
				"\t\tstate.matrix.mvp,\n"+
				"\t\tprogram.local[5..13] };\n"+
				"\t\tMOV result.texcoord[2].xy, vertex.texcoord[1];\n"+
				"\t\tMOV result.texcoord[2].zw, c[0].xyxy;\n"+
				"\t\tMAD result.texcoord[3].xy, vertex.texcoord[0], c[13], c[13].zwzw;\n"+
				"\t\tDP4 result.position.w, vertex.position, c[4];\n"+
				"\t\tDP4 result.position.z, vertex.position, c[3];\n"+
				"\t\tDP4 result.position.y, vertex.position, c[2];\n"+
				"\t\tDP4 result.position.x, vertex.position, c[1];\n"+
				"\t\tDP4 result.texcoord[0].w, vertex.position, c[8];\n"+
				"\t\tDP4 result.texcoord[0].z, vertex.position, c[7];\n"+
				"\t\tDP4 result.texcoord[0].y, vertex.position, c[6];\n"+
				"\t\tDP4 result.texcoord[0].x, vertex.position, c[5];\n"+
				"\t\tDP4 result.texcoord[1].w, vertex.position, c[12];\n"+
				"\t\tDP4 result.texcoord[1].z, vertex.position, c[11];\n"+
				"\t\tDP4 result.texcoord[1].y, vertex.position, c[10];\n"+
				"\t\tDP4 result.texcoord[1].x, vertex.position, c[9];\n"+
				"\t\tEND\n"+
				"\t\t# 15 instructions, 0 R-regs\n"+
				"\t\t\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"d3d9 \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\tBind \"vertex\" Vertex\n"+
				"\t\tBind \"texcoord\" TexCoord0\n"+
				"\t\tBind \"texcoord1\" TexCoord1\n"+
				"\t\tMatrix 0 [glstate_matrix_mvp]\n"+
				"\t\tVector 12 [_MainTex_ST]\n"+
				"\t\tMatrix 4 [_EFLOW_PREV_MATRIX_MVP]\n"+
				"\t\tMatrix 8 [_EFLOW_CURR_MATRIX_MVP]\n"+
				"\t\t\"vs_2_0\n"+
				"\t\t; 17 ALU\n"+
				"\t\tdef c13, 0.00000000, 1.00000000, 0, 0\n"+
				"\t\tdcl_position0 v0\n"+
				"\t\tdcl_texcoord0 v1\n"+
				"\t\tdcl_texcoord1 v2\n"+
				"\t\tdp4 r0.x, v0, c5\n"+
				"\t\tmov oT0.y, -r0.x\n"+
				"\t\tdp4 r0.x, v0, c9\n"+
				"\t\tmov oT2.xy, v2\n"+
				"\t\tmov oT2.zw, c13.xyxy\n"+
				"\t\tmad oT3.xy, v1, c12, c12.zwzw\n"+
				"\t\tdp4 oPos.w, v0, c3\n"+
				"\t\tdp4 oPos.z, v0, c2\n"+
				"\t\tdp4 oPos.y, v0, c1\n"+
				"\t\tdp4 oPos.x, v0, c0\n"+
				"\t\tdp4 oT0.w, v0, c7\n"+
				"\t\tdp4 oT0.z, v0, c6\n"+
				"\t\tdp4 oT0.x, v0, c4\n"+
				"\t\tmov oT1.y, -r0.x\n"+
				"\t\tdp4 oT1.w, v0, c11\n"+
				"\t\tdp4 oT1.z, v0, c10\n"+
				"\t\tdp4 oT1.x, v0, c8\n"+
				"\t\t\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"d3d11 \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\tBind \"vertex\" Vertex\n"+
				"\t\tBind \"texcoord\" TexCoord0\n"+
				"\t\tBind \"texcoord1\" TexCoord1\n"+
				"\t\tConstBuffer \"$Globals\" 192 // 176 used size, 7 vars\n"+
				"\t\tVector 16 [_MainTex_ST] 4\n"+
				"\t\tMatrix 48 [_EFLOW_PREV_MATRIX_MVP] 4\n"+
				"\t\tMatrix 112 [_EFLOW_CURR_MATRIX_MVP] 4\n"+
				"\t\tConstBuffer \"UnityPerDraw\" 336 // 64 used size, 6 vars\n"+
				"\t\tMatrix 0 [glstate_matrix_mvp] 4\n"+
				"\t\tBindCB \"$Globals\" 0\n"+
				"\t\tBindCB \"UnityPerDraw\" 1\n"+
				"\t\t// 18 instructions, 1 temp regs, 0 temp arrays:\n"+
				"\t\t// ALU 5 float, 0 int, 0 uint\n"+
				"\t\t// TEX 0 (0 load, 0 comp, 0 bias, 0 grad)\n"+
				"\t\t// FLOW 1 static, 0 dynamic\n"+
				"\t\t\"vs_4_0\n"+
				"\t\teefiecedagjpiihfkiclahaekjbedgcdmbfijeapabaaaaaafaaeaaaaadaaaaaa\n"+
				"\t\tcmaaaaaajiaaaaaadiabaaaaejfdeheogeaaaaaaadaaaaaaaiaaaaaafaaaaaaa\n"+
				"\t\taaaaaaaaaaaaaaaaadaaaaaaaaaaaaaaapapaaaafjaaaaaaaaaaaaaaaaaaaaaa\n"+
				"\t\tadaaaaaaabaaaaaaadadaaaafjaaaaaaabaaaaaaaaaaaaaaadaaaaaaacaaaaaa\n"+
				"\t\tadadaaaafaepfdejfeejepeoaafeeffiedepepfceeaaklklepfdeheojiaaaaaa\n"+
				"\t\tafaaaaaaaiaaaaaaiaaaaaaaaaaaaaaaabaaaaaaadaaaaaaaaaaaaaaapaaaaaa\n"+
				"\t\timaaaaaaaaaaaaaaaaaaaaaaadaaaaaaabaaaaaaapaaaaaaimaaaaaaabaaaaaa\n"+
				"\t\taaaaaaaaadaaaaaaacaaaaaaapaaaaaaimaaaaaaacaaaaaaaaaaaaaaadaaaaaa\n"+
				"\t\tadaaaaaaapaaaaaaimaaaaaaadaaaaaaaaaaaaaaadaaaaaaaeaaaaaaadamaaaa\n"+
				"\t\tfdfgfpfagphdgjhegjgpgoaafeeffiedepepfceeaaklklklfdeieefcbaadaaaa\n"+
				"\t\teaaaabaameaaaaaafjaaaaaeegiocaaaaaaaaaaaalaaaaaafjaaaaaeegiocaaa\n"+
				"\t\tabaaaaaaaeaaaaaafpaaaaadpcbabaaaaaaaaaaafpaaaaaddcbabaaaabaaaaaa\n"+
				"\t\tfpaaaaaddcbabaaaacaaaaaaghaaaaaepccabaaaaaaaaaaaabaaaaaagfaaaaad\n"+
				"\t\tpccabaaaabaaaaaagfaaaaadpccabaaaacaaaaaagfaaaaadpccabaaaadaaaaaa\n"+
				"\t\tgfaaaaaddccabaaaaeaaaaaagiaaaaacabaaaaaadiaaaaaipcaabaaaaaaaaaaa\n"+
				"\t\tfgbfbaaaaaaaaaaaegiocaaaabaaaaaaabaaaaaadcaaaaakpcaabaaaaaaaaaaa\n"+
				"\t\tegiocaaaabaaaaaaaaaaaaaaagbabaaaaaaaaaaaegaobaaaaaaaaaaadcaaaaak\n"+
				"\t\tpcaabaaaaaaaaaaaegiocaaaabaaaaaaacaaaaaakgbkbaaaaaaaaaaaegaobaaa\n"+
				"\t\taaaaaaaadcaaaaakpccabaaaaaaaaaaaegiocaaaabaaaaaaadaaaaaapgbpbaaa\n"+
				"\t\taaaaaaaaegaobaaaaaaaaaaadiaaaaaipcaabaaaaaaaaaaafgbfbaaaaaaaaaaa\n"+
				"\t\tegiocaaaaaaaaaaaaeaaaaaadcaaaaakpcaabaaaaaaaaaaaegiocaaaaaaaaaaa\n"+
				"\t\tadaaaaaaagbabaaaaaaaaaaaegaobaaaaaaaaaaadcaaaaakpcaabaaaaaaaaaaa\n"+
				"\t\tegiocaaaaaaaaaaaafaaaaaakgbkbaaaaaaaaaaaegaobaaaaaaaaaaadcaaaaak\n"+
				"\t\tpcaabaaaaaaaaaaaegiocaaaaaaaaaaaagaaaaaapgbpbaaaaaaaaaaaegaobaaa\n"+
				"\t\taaaaaaaadiaaaaakpccabaaaabaaaaaaegaobaaaaaaaaaaaaceaaaaaaaaaiadp\n"+
				"\t\taaaaialpaaaaiadpaaaaiadpdiaaaaaipcaabaaaaaaaaaaafgbfbaaaaaaaaaaa\n"+
				"\t\tegiocaaaaaaaaaaaaiaaaaaadcaaaaakpcaabaaaaaaaaaaaegiocaaaaaaaaaaa\n"+
				"\t\tahaaaaaaagbabaaaaaaaaaaaegaobaaaaaaaaaaadcaaaaakpcaabaaaaaaaaaaa\n"+
				"\t\tegiocaaaaaaaaaaaajaaaaaakgbkbaaaaaaaaaaaegaobaaaaaaaaaaadcaaaaak\n"+
				"\t\tpcaabaaaaaaaaaaaegiocaaaaaaaaaaaakaaaaaapgbpbaaaaaaaaaaaegaobaaa\n"+
				"\t\taaaaaaaadiaaaaakpccabaaaacaaaaaaegaobaaaaaaaaaaaaceaaaaaaaaaiadp\n"+
				"\t\taaaaialpaaaaiadpaaaaiadpdgaaaaafdccabaaaadaaaaaaegbabaaaacaaaaaa\n"+
				"\t\tdgaaaaaimccabaaaadaaaaaaaceaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaiadp\n"+
				"\t\tdcaaaaaldccabaaaaeaaaaaaegbabaaaabaaaaaaegiacaaaaaaaaaaaabaaaaaa\n"+
				"\t\togikcaaaaaaaaaaaabaaaaaadoaaaaab\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"gles \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\t\"!!GLES\n"+
				"\t\t#define SHADER_API_GLES 1\n"+
				"\t\t#define tex2D texture2D\n"+
				"\n"+
				"\n"+
				"\t\t#ifdef VERTEX\n"+
				"\t\t#define gl_ModelViewProjectionMatrix glstate_matrix_mvp\n"+
				"\t\tuniform mat4 glstate_matrix_mvp;\n"+
				"\n"+
				"\t\tvarying highp vec2 xlv_TEXCOORD3;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD2;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD1;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD0;\n"+
				"\n"+
				"\t\tuniform highp vec4 _MainTex_ST;\n"+
				"\t\tuniform highp mat4 _EFLOW_PREV_MATRIX_MVP;\n"+
				"\t\tuniform highp mat4 _EFLOW_CURR_MATRIX_MVP;\n"+
				"\t\tattribute vec4 _glesMultiTexCoord1;\n"+
				"\t\tattribute vec4 _glesMultiTexCoord0;\n"+
				"\t\tattribute vec4 _glesVertex;\n"+
				"\t\tvoid main ()\n"+
				"\t\t{\n"+
				"\t\thighp vec4 tmpvar_1;\n"+
				"\t\ttmpvar_1.zw = vec2(0.000000, 1.00000);\n"+
				"\t\ttmpvar_1.xy = _glesMultiTexCoord1.xy;\n"+
				"\t\tgl_Position = (gl_ModelViewProjectionMatrix * _glesVertex);\n"+
				"\t\txlv_TEXCOORD0 = (_EFLOW_PREV_MATRIX_MVP * _glesVertex);\n"+
				"\t\txlv_TEXCOORD1 = (_EFLOW_CURR_MATRIX_MVP * _glesVertex);\n"+
				"\t\txlv_TEXCOORD2 = tmpvar_1;\n"+
				"\t\txlv_TEXCOORD3 = ((_glesMultiTexCoord0.xy * _MainTex_ST.xy) + _MainTex_ST.zw);\n"+
				"\t\t}\n"+
				"\n"+
				"\n"+
				"\n"+
				"\t\t#endif\n"+
				"\t\t#ifdef FRAGMENT\n"+
				"\n"+
				"\t\tvarying highp vec2 xlv_TEXCOORD3;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD2;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD1;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD0;\n"+
				"\t\tuniform sampler2D _MainTex;\n"+
				"\t\tuniform highp float _EFLOW_SKINNED;\n"+
				"\t\tuniform highp float _EFLOW_OBJID;\n"+
				"\t\tuniform highp float _Cutoff;\n"+
				"\t\tvoid main ()\n"+
				"\t\t{\n"+
				"\t\tmediump vec4 tmpvar_1;\n"+
				"\t\tmediump vec3 motion_2;\n"+
				"\t\tmediump vec4 pos_curr_3;\n"+
				"\t\tmediump vec4 pos_prev_4;\n"+
				"\t\tlowp vec4 tmpvar_5;\n"+
				"\t\ttmpvar_5 = texture2D (_MainTex, xlv_TEXCOORD3);\n"+
				"\t\thighp float x_6;\n"+
				"\t\tx_6 = (tmpvar_5.w - _Cutoff);\n"+
				"\t\tif ((x_6 < 0.000000)) {\n"+
				"\t\tdiscard;\n"+
				"\t\t};\n"+
				"\t\thighp vec4 tmpvar_7;\n"+
				"\t\ttmpvar_7 = (xlv_TEXCOORD0 / xlv_TEXCOORD0.w);\n"+
				"\t\tpos_prev_4 = tmpvar_7;\n"+
				"\t\thighp vec4 tmpvar_8;\n"+
				"\t\ttmpvar_8 = (xlv_TEXCOORD1 / xlv_TEXCOORD1.w);\n"+
				"\t\tpos_curr_3 = tmpvar_8;\n"+
				"\t\tmediump vec4 arg0_9;\n"+
				"\t\targ0_9 = (pos_curr_3 - pos_prev_4);\n"+
				"\t\thighp vec3 tmpvar_10;\n"+
				"\t\ttmpvar_10 = mix (arg0_9, xlv_TEXCOORD2, vec4(_EFLOW_SKINNED)).xyz;\n"+
				"\t\tmotion_2 = tmpvar_10;\n"+
				"\t\tmotion_2.z = (sqrt(dot (motion_2.xy, motion_2.xy)) * 8.00000);\n"+
				"\t\tmotion_2.xy = ((normalize (motion_2.xy) * 0.500000) + 0.500000);\n"+
				"\t\tmediump vec3 tmpvar_11;\n"+
				"\t\ttmpvar_11 = clamp (motion_2, 0.000000, 1.00000);\n"+
				"\t\thighp vec4 tmpvar_12;\n"+
				"\t\ttmpvar_12.xyz = tmpvar_11;\n"+
				"\t\ttmpvar_12.w = _EFLOW_OBJID;\n"+
				"\t\ttmpvar_1 = tmpvar_12;\n"+
				"\t\tgl_FragData[0] = tmpvar_1;\n"+
				"\t\t}\n"+
				"\n"+
				"\n"+
				"\n"+
				"\t\t#endif\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"glesdesktop \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\t\"!!GLES\n"+
				"\t\t#define SHADER_API_GLES 1\n"+
				"\t\t#define tex2D texture2D\n"+
				"\n"+
				"\n"+
				"\t\t#ifdef VERTEX\n"+
				"\t\t#define gl_ModelViewProjectionMatrix glstate_matrix_mvp\n"+
				"\t\tuniform mat4 glstate_matrix_mvp;\n"+
				"\n"+
				"\t\tvarying highp vec2 xlv_TEXCOORD3;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD2;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD1;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD0;\n"+
				"\n"+
				"\t\tuniform highp vec4 _MainTex_ST;\n"+
				"\t\tuniform highp mat4 _EFLOW_PREV_MATRIX_MVP;\n"+
				"\t\tuniform highp mat4 _EFLOW_CURR_MATRIX_MVP;\n"+
				"\t\tattribute vec4 _glesMultiTexCoord1;\n"+
				"\t\tattribute vec4 _glesMultiTexCoord0;\n"+
				"\t\tattribute vec4 _glesVertex;\n"+
				"\t\tvoid main ()\n"+
				"\t\t{\n"+
				"\t\thighp vec4 tmpvar_1;\n"+
				"\t\ttmpvar_1.zw = vec2(0.000000, 1.00000);\n"+
				"\t\ttmpvar_1.xy = _glesMultiTexCoord1.xy;\n"+
				"\t\tgl_Position = (gl_ModelViewProjectionMatrix * _glesVertex);\n"+
				"\t\txlv_TEXCOORD0 = (_EFLOW_PREV_MATRIX_MVP * _glesVertex);\n"+
				"\t\txlv_TEXCOORD1 = (_EFLOW_CURR_MATRIX_MVP * _glesVertex);\n"+
				"\t\txlv_TEXCOORD2 = tmpvar_1;\n"+
				"\t\txlv_TEXCOORD3 = ((_glesMultiTexCoord0.xy * _MainTex_ST.xy) + _MainTex_ST.zw);\n"+
				"\t\t}\n"+
				"\n"+
				"\n"+
				"\n"+
				"\t\t#endif\n"+
				"\t\t#ifdef FRAGMENT\n"+
				"\n"+
				"\t\tvarying highp vec2 xlv_TEXCOORD3;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD2;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD1;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD0;\n"+
				"\t\tuniform sampler2D _MainTex;\n"+
				"\t\tuniform highp float _EFLOW_SKINNED;\n"+
				"\t\tuniform highp float _EFLOW_OBJID;\n"+
				"\t\tuniform highp float _Cutoff;\n"+
				"\t\tvoid main ()\n"+
				"\t\t{\n"+
				"\t\tmediump vec4 tmpvar_1;\n"+
				"\t\tmediump vec3 motion_2;\n"+
				"\t\tmediump vec4 pos_curr_3;\n"+
				"\t\tmediump vec4 pos_prev_4;\n"+
				"\t\tlowp vec4 tmpvar_5;\n"+
				"\t\ttmpvar_5 = texture2D (_MainTex, xlv_TEXCOORD3);\n"+
				"\t\thighp float x_6;\n"+
				"\t\tx_6 = (tmpvar_5.w - _Cutoff);\n"+
				"\t\tif ((x_6 < 0.000000)) {\n"+
				"\t\tdiscard;\n"+
				"\t\t};\n"+
				"\t\thighp vec4 tmpvar_7;\n"+
				"\t\ttmpvar_7 = (xlv_TEXCOORD0 / xlv_TEXCOORD0.w);\n"+
				"\t\tpos_prev_4 = tmpvar_7;\n"+
				"\t\thighp vec4 tmpvar_8;\n"+
				"\t\ttmpvar_8 = (xlv_TEXCOORD1 / xlv_TEXCOORD1.w);\n"+
				"\t\tpos_curr_3 = tmpvar_8;\n"+
				"\t\tmediump vec4 arg0_9;\n"+
				"\t\targ0_9 = (pos_curr_3 - pos_prev_4);\n"+
				"\t\thighp vec3 tmpvar_10;\n"+
				"\t\ttmpvar_10 = mix (arg0_9, xlv_TEXCOORD2, vec4(_EFLOW_SKINNED)).xyz;\n"+
				"\t\tmotion_2 = tmpvar_10;\n"+
				"\t\tmotion_2.z = (sqrt(dot (motion_2.xy, motion_2.xy)) * 8.00000);\n"+
				"\t\tmotion_2.xy = ((normalize (motion_2.xy) * 0.500000) + 0.500000);\n"+
				"\t\tmediump vec3 tmpvar_11;\n"+
				"\t\ttmpvar_11 = clamp (motion_2, 0.000000, 1.00000);\n"+
				"\t\thighp vec4 tmpvar_12;\n"+
				"\t\ttmpvar_12.xyz = tmpvar_11;\n"+
				"\t\ttmpvar_12.w = _EFLOW_OBJID;\n"+
				"\t\ttmpvar_1 = tmpvar_12;\n"+
				"\t\tgl_FragData[0] = tmpvar_1;\n"+
				"\t\t}\n"+
				"\n"+
				"\n"+
				"\n"+
				"\t\t#endif\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"flash \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\tBind \"vertex\" Vertex\n"+
				"\t\tBind \"texcoord\" TexCoord0\n"+
				"\t\tBind \"texcoord1\" TexCoord1\n"+
				"\t\tMatrix 0 [glstate_matrix_mvp]\n"+
				"\t\tVector 12 [_MainTex_ST]\n"+
				"\t\tMatrix 4 [_EFLOW_PREV_MATRIX_MVP]\n"+
				"\t\tMatrix 8 [_EFLOW_CURR_MATRIX_MVP]\n"+
				"\t\t\"agal_vs\n"+
				"\t\tc13 0.0 1.0 0.0 0.0\n"+
				"\t\t[bc]\n"+
				"\t\taaaaaaaaacaaadaeaeaaaaoeaaaaaaaaaaaaaaaaaaaaaaaa mov v2.xy, a4\n"+
				"\t\taaaaaaaaacaaamaeanaaaaeeabaaaaaaaaaaaaaaaaaaaaaa mov v2.zw, c13.xyxy\n"+
				"\t\tadaaaaaaaaaaadacadaaaaoeaaaaaaaaamaaaaoeabaaaaaa mul r0.xy, a3, c12\n"+
				"\t\tabaaaaaaadaaadaeaaaaaafeacaaaaaaamaaaaooabaaaaaa add v3.xy, r0.xyyy, c12.zwzw\n"+
				"\t\tbdaaaaaaaaaaaiadaaaaaaoeaaaaaaaaadaaaaoeabaaaaaa dp4 o0.w, a0, c3\n"+
				"\t\tbdaaaaaaaaaaaeadaaaaaaoeaaaaaaaaacaaaaoeabaaaaaa dp4 o0.z, a0, c2\n"+
				"\t\tbdaaaaaaaaaaacadaaaaaaoeaaaaaaaaabaaaaoeabaaaaaa dp4 o0.y, a0, c1\n"+
				"\t\tbdaaaaaaaaaaabadaaaaaaoeaaaaaaaaaaaaaaoeabaaaaaa dp4 o0.x, a0, c0\n"+
				"\t\tbdaaaaaaaaaaaiaeaaaaaaoeaaaaaaaaahaaaaoeabaaaaaa dp4 v0.w, a0, c7\n"+
				"\t\tbdaaaaaaaaaaaeaeaaaaaaoeaaaaaaaaagaaaaoeabaaaaaa dp4 v0.z, a0, c6\n"+
				"\t\tbdaaaaaaaaaaacaeaaaaaaoeaaaaaaaaafaaaaoeabaaaaaa dp4 v0.y, a0, c5\n"+
				"\t\tbdaaaaaaaaaaabaeaaaaaaoeaaaaaaaaaeaaaaoeabaaaaaa dp4 v0.x, a0, c4\n"+
				"\t\tbdaaaaaaabaaaiaeaaaaaaoeaaaaaaaaalaaaaoeabaaaaaa dp4 v1.w, a0, c11\n"+
				"\t\tbdaaaaaaabaaaeaeaaaaaaoeaaaaaaaaakaaaaoeabaaaaaa dp4 v1.z, a0, c10\n"+
				"\t\tbdaaaaaaabaaacaeaaaaaaoeaaaaaaaaajaaaaoeabaaaaaa dp4 v1.y, a0, c9\n"+
				"\t\tbdaaaaaaabaaabaeaaaaaaoeaaaaaaaaaiaaaaoeabaaaaaa dp4 v1.x, a0, c8\n"+
				"\t\taaaaaaaaadaaamaeaaaaaaoeabaaaaaaaaaaaaaaaaaaaaaa mov v3.zw, c0\n"+
				"\t\t\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"d3d11_9x \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\tBind \"vertex\" Vertex\n"+
				"\t\tBind \"texcoord\" TexCoord0\n"+
				"\t\tBind \"texcoord1\" TexCoord1\n"+
				"\t\tConstBuffer \"$Globals\" 192 // 176 used size, 7 vars\n"+
				"\t\tVector 16 [_MainTex_ST] 4\n"+
				"\t\tMatrix 48 [_EFLOW_PREV_MATRIX_MVP] 4\n"+
				"\t\tMatrix 112 [_EFLOW_CURR_MATRIX_MVP] 4\n"+
				"\t\tConstBuffer \"UnityPerDraw\" 336 // 64 used size, 6 vars\n"+
				"\t\tMatrix 0 [glstate_matrix_mvp] 4\n"+
				"\t\tBindCB \"$Globals\" 0\n"+
				"\t\tBindCB \"UnityPerDraw\" 1\n"+
				"\t\t// 18 instructions, 1 temp regs, 0 temp arrays:\n"+
				"\t\t// ALU 5 float, 0 int, 0 uint\n"+
				"\t\t// TEX 0 (0 load, 0 comp, 0 bias, 0 grad)\n"+
				"\t\t// FLOW 1 static, 0 dynamic\n"+
				"\t\t\"vs_4_0_level_9_3\n"+
				"\t\teefiecedbbkmdhnlpagjfbdpcbpcjaodeenjpipjabaaaaaadiagaaaaaeaaaaaa\n"+
				"\t\tdaaaaaaabeacaaaacmafaaaajiafaaaaebgpgodjnmabaaaanmabaaaaaaacpopp\n"+
				"\t\tjaabaaaaemaaaaaaadaaceaaaaaaeiaaaaaaeiaaaaaaceaaabaaeiaaaaaaabaa\n"+
				"\t\tabaaabaaaaaaaaaaaaaaadaaaiaaacaaaaaaaaaaabaaaaaaaeaaakaaaaaaaaaa\n"+
				"\t\taaaaaaaaabacpoppfbaaaaafaoaaapkaaaaaiadpaaaaialpaaaaaaaaaaaaaaaa\n"+
				"\t\tbpaaaaacafaaaaiaaaaaapjabpaaaaacafaaabiaabaaapjabpaaaaacafaaacia\n"+
				"\t\tacaaapjaaeaaaaaeadaaadoaabaaoejaabaaoekaabaaookaafaaaaadaaaaapia\n"+
				"\t\taaaaffjaalaaoekaaeaaaaaeaaaaapiaakaaoekaaaaaaajaaaaaoeiaaeaaaaae\n"+
				"\t\taaaaapiaamaaoekaaaaakkjaaaaaoeiaaeaaaaaeaaaaapiaanaaoekaaaaappja\n"+
				"\t\taaaaoeiaaeaaaaaeaaaaadmaaaaappiaaaaaoekaaaaaoeiaabaaaaacaaaaamma\n"+
				"\t\taaaaoeiaafaaaaadaaaaapiaaaaaffjaadaaoekaaeaaaaaeaaaaapiaacaaoeka\n"+
				"\t\taaaaaajaaaaaoeiaaeaaaaaeaaaaapiaaeaaoekaaaaakkjaaaaaoeiaaeaaaaae\n"+
				"\t\taaaaapiaafaaoekaaaaappjaaaaaoeiaafaaaaadaaaaapoaaaaaoeiaaoaaaeka\n"+
				"\t\tafaaaaadaaaaapiaaaaaffjaahaaoekaaeaaaaaeaaaaapiaagaaoekaaaaaaaja\n"+
				"\t\taaaaoeiaaeaaaaaeaaaaapiaaiaaoekaaaaakkjaaaaaoeiaaeaaaaaeaaaaapia\n"+
				"\t\tajaaoekaaaaappjaaaaaoeiaafaaaaadabaaapoaaaaaoeiaaoaaaekaaeaaaaae\n"+
				"\t\tacaaapoaacaaaejaaoaakakaaoaackkappppaaaafdeieefcbaadaaaaeaaaabaa\n"+
				"\t\tmeaaaaaafjaaaaaeegiocaaaaaaaaaaaalaaaaaafjaaaaaeegiocaaaabaaaaaa\n"+
				"\t\taeaaaaaafpaaaaadpcbabaaaaaaaaaaafpaaaaaddcbabaaaabaaaaaafpaaaaad\n"+
				"\t\tdcbabaaaacaaaaaaghaaaaaepccabaaaaaaaaaaaabaaaaaagfaaaaadpccabaaa\n"+
				"\t\tabaaaaaagfaaaaadpccabaaaacaaaaaagfaaaaadpccabaaaadaaaaaagfaaaaad\n"+
				"\t\tdccabaaaaeaaaaaagiaaaaacabaaaaaadiaaaaaipcaabaaaaaaaaaaafgbfbaaa\n"+
				"\t\taaaaaaaaegiocaaaabaaaaaaabaaaaaadcaaaaakpcaabaaaaaaaaaaaegiocaaa\n"+
				"\t\tabaaaaaaaaaaaaaaagbabaaaaaaaaaaaegaobaaaaaaaaaaadcaaaaakpcaabaaa\n"+
				"\t\taaaaaaaaegiocaaaabaaaaaaacaaaaaakgbkbaaaaaaaaaaaegaobaaaaaaaaaaa\n"+
				"\t\tdcaaaaakpccabaaaaaaaaaaaegiocaaaabaaaaaaadaaaaaapgbpbaaaaaaaaaaa\n"+
				"\t\tegaobaaaaaaaaaaadiaaaaaipcaabaaaaaaaaaaafgbfbaaaaaaaaaaaegiocaaa\n"+
				"\t\taaaaaaaaaeaaaaaadcaaaaakpcaabaaaaaaaaaaaegiocaaaaaaaaaaaadaaaaaa\n"+
				"\t\tagbabaaaaaaaaaaaegaobaaaaaaaaaaadcaaaaakpcaabaaaaaaaaaaaegiocaaa\n"+
				"\t\taaaaaaaaafaaaaaakgbkbaaaaaaaaaaaegaobaaaaaaaaaaadcaaaaakpcaabaaa\n"+
				"\t\taaaaaaaaegiocaaaaaaaaaaaagaaaaaapgbpbaaaaaaaaaaaegaobaaaaaaaaaaa\n"+
				"\t\tdiaaaaakpccabaaaabaaaaaaegaobaaaaaaaaaaaaceaaaaaaaaaiadpaaaaialp\n"+
				"\t\taaaaiadpaaaaiadpdiaaaaaipcaabaaaaaaaaaaafgbfbaaaaaaaaaaaegiocaaa\n"+
				"\t\taaaaaaaaaiaaaaaadcaaaaakpcaabaaaaaaaaaaaegiocaaaaaaaaaaaahaaaaaa\n"+
				"\t\tagbabaaaaaaaaaaaegaobaaaaaaaaaaadcaaaaakpcaabaaaaaaaaaaaegiocaaa\n"+
				"\t\taaaaaaaaajaaaaaakgbkbaaaaaaaaaaaegaobaaaaaaaaaaadcaaaaakpcaabaaa\n"+
				"\t\taaaaaaaaegiocaaaaaaaaaaaakaaaaaapgbpbaaaaaaaaaaaegaobaaaaaaaaaaa\n"+
				"\t\tdiaaaaakpccabaaaacaaaaaaegaobaaaaaaaaaaaaceaaaaaaaaaiadpaaaaialp\n"+
				"\t\taaaaiadpaaaaiadpdgaaaaafdccabaaaadaaaaaaegbabaaaacaaaaaadgaaaaai\n"+
				"\t\tmccabaaaadaaaaaaaceaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaiadpdcaaaaal\n"+
				"\t\tdccabaaaaeaaaaaaegbabaaaabaaaaaaegiacaaaaaaaaaaaabaaaaaaogikcaaa\n"+
				"\t\taaaaaaaaabaaaaaadoaaaaabejfdeheogeaaaaaaadaaaaaaaiaaaaaafaaaaaaa\n"+
				"\t\taaaaaaaaaaaaaaaaadaaaaaaaaaaaaaaapapaaaafjaaaaaaaaaaaaaaaaaaaaaa\n"+
				"\t\tadaaaaaaabaaaaaaadadaaaafjaaaaaaabaaaaaaaaaaaaaaadaaaaaaacaaaaaa\n"+
				"\t\tadadaaaafaepfdejfeejepeoaafeeffiedepepfceeaaklklepfdeheojiaaaaaa\n"+
				"\t\tafaaaaaaaiaaaaaaiaaaaaaaaaaaaaaaabaaaaaaadaaaaaaaaaaaaaaapaaaaaa\n"+
				"\t\timaaaaaaaaaaaaaaaaaaaaaaadaaaaaaabaaaaaaapaaaaaaimaaaaaaabaaaaaa\n"+
				"\t\taaaaaaaaadaaaaaaacaaaaaaapaaaaaaimaaaaaaacaaaaaaaaaaaaaaadaaaaaa\n"+
				"\t\tadaaaaaaapaaaaaaimaaaaaaadaaaaaaaaaaaaaaadaaaaaaaeaaaaaaadamaaaa\n"+
				"\t\tfdfgfpfagphdgjhegjgpgoaafeeffiedepepfceeaaklklkl\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\t}\n"+
				"\t\tProgram \"fp\" {\n"+
				"\t\t// Fragment combos: 1\n"+
				"\t\t//   opengl - ALU: 19 to 19, TEX: 1 to 1\n"+
				"\t\t//   d3d9 - ALU: 20 to 20, TEX: 2 to 2\n"+
				"\t\t//   d3d11 - ALU: 9 to 9, TEX: 1 to 1, FLOW: 1 to 1\n"+
				"\t\t//   d3d11_9x - ALU: 9 to 9, TEX: 1 to 1, FLOW: 1 to 1\n"+
				"\t\tSubProgram \"opengl \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\tFloat 0 [_Cutoff]\n"+
				"\t\tFloat 1 [_EFLOW_SKINNED]\n"+
				"\t\tFloat 2 [_EFLOW_OBJID]\n"+
				"\t\tSetTexture 0 [_MainTex] 2D\n"+
				"\t\t\"!!ARBfp1.0\n"+
				"\t\tOPTION ARB_precision_hint_fastest;\n"+
				"\t\t# 19 ALU, 1 TEX\n"+
				"\t\tPARAM c[4] = { program.local[0..2],\n"+
				"\t\t{ 8, 0.5 } };\n"+
				"\t\tTEMP R0;\n"+
				"\t\tTEX R0.w, fragment.texcoord[3], texture[0], 2D;\n"+
				"\t\tSLT R0.x, R0.w, c[0];\n"+
				"\t\tRCP R0.y, fragment.texcoord[0].w;\n"+
				"\t\tMUL R0.zw, fragment.texcoord[0].xyxy, R0.y;\n"+
				"\t\tMOV result.color.w, c[2].x;\n"+
				"\t\tKIL -R0.x;\n"+
				"\t\tRCP R0.x, fragment.texcoord[1].w;\n"+
				"\t\tMUL R0.xy, fragment.texcoord[1], R0.x;\n"+
				"\t\tADD R0.xy, R0, -R0.zwzw;\n"+
				"\t\tADD R0.zw, fragment.texcoord[2].xyxy, -R0.xyxy;\n"+
				"\t\tMAD R0.xy, R0.zwzw, c[1].x, R0;\n"+
				"\t\tMUL R0.zw, R0.xyxy, R0.xyxy;\n"+
				"\t\tADD R0.z, R0, R0.w;\n"+
				"\t\tRSQ R0.z, R0.z;\n"+
				"\t\tMUL R0.xy, R0.z, R0;\n"+
				"\t\tMAD R0.xy, R0, c[3].y, c[3].y;\n"+
				"\t\tRCP R0.z, R0.z;\n"+
				"\t\tMUL R0.z, R0, c[3].x;\n"+
				"\t\tMOV_SAT result.color.xyz, R0;\n"+
				"\t\tEND\n"+
				"\t\t# 19 instructions, 1 R-regs\n"+
				"\t\t\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"d3d9 \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\tFloat 0 [_Cutoff]\n"+
				"\t\tFloat 1 [_EFLOW_SKINNED]\n"+
				"\t\tFloat 2 [_EFLOW_OBJID]\n"+
				"\t\tSetTexture 0 [_MainTex] 2D\n"+
				"\t\t\"ps_2_0\n"+
				"\t\t; 20 ALU, 2 TEX\n"+
				"\t\tdcl_2d s0\n"+
				"\t\tdef c3, 0.00000000, 1.00000000, 8.00000000, 0.50000000\n"+
				"\t\tdcl t0.xyzw\n"+
				"\t\tdcl t1.xyzw\n"+
				"\t\tdcl t2.xy\n"+
				"\t\tdcl t3.xy\n"+
				"\t\ttexld r0, t3, s0\n"+
				"\t\tadd r0.x, r0.w, -c0\n"+
				"\t\tcmp r0.x, r0, c3, c3.y\n"+
				"\t\tmov_pp r0, -r0.x\n"+
				"\t\trcp r1.x, t0.w\n"+
				"\t\tmul r1.xy, t0, r1.x\n"+
				"\t\ttexkill r0.xyzw\n"+
				"\t\trcp r0.x, t1.w\n"+
				"\t\tmul r0.xy, t1, r0.x\n"+
				"\t\tadd_pp r0.xy, r0, -r1\n"+
				"\t\tadd_pp r1.xy, t2, -r0\n"+
				"\t\tmad_pp r1.xy, r1, c1.x, r0\n"+
				"\t\tmul_pp r0.xy, r1, r1\n"+
				"\t\tadd_pp r0.x, r0, r0.y\n"+
				"\t\trsq_pp r0.x, r0.x\n"+
				"\t\tmul_pp r1.xy, r0.x, r1\n"+
				"\t\tmad_pp r1.xy, r1, c3.w, c3.w\n"+
				"\t\trcp_pp r0.x, r0.x\n"+
				"\t\tmul_pp r1.z, r0.x, c3\n"+
				"\t\tmov_pp r0.w, c2.x\n"+
				"\t\tmov_pp_sat r0.xyz, r1\n"+
				"\t\tmov_pp oC0, r0\n"+
				"\t\t\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"d3d11 \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\tConstBuffer \"$Globals\" 192 // 184 used size, 7 vars\n"+
				"\t\tFloat 32 [_Cutoff]\n"+
				"\t\tFloat 176 [_EFLOW_SKINNED]\n"+
				"\t\tFloat 180 [_EFLOW_OBJID]\n"+
				"\t\tBindCB \"$Globals\" 0\n"+
				"\t\tSetTexture 0 [_MainTex] 2D 0\n"+
				"\t\t// 15 instructions, 1 temp regs, 0 temp arrays:\n"+
				"\t\t// ALU 9 float, 0 int, 0 uint\n"+
				"\t\t// TEX 1 (0 load, 0 comp, 0 bias, 0 grad)\n"+
				"\t\t// FLOW 1 static, 0 dynamic\n"+
				"\t\t\"ps_4_0\n"+
				"\t\teefiecedmfokgjejlmpcdlaeflcllbnekejflbncabaaaaaaamadaaaaadaaaaaa\n"+
				"\t\tcmaaaaaammaaaaaaaaabaaaaejfdeheojiaaaaaaafaaaaaaaiaaaaaaiaaaaaaa\n"+
				"\t\taaaaaaaaabaaaaaaadaaaaaaaaaaaaaaapaaaaaaimaaaaaaaaaaaaaaaaaaaaaa\n"+
				"\t\tadaaaaaaabaaaaaaapalaaaaimaaaaaaabaaaaaaaaaaaaaaadaaaaaaacaaaaaa\n"+
				"\t\tapalaaaaimaaaaaaacaaaaaaaaaaaaaaadaaaaaaadaaaaaaapadaaaaimaaaaaa\n"+
				"\t\tadaaaaaaaaaaaaaaadaaaaaaaeaaaaaaadadaaaafdfgfpfagphdgjhegjgpgoaa\n"+
				"\t\tfeeffiedepepfceeaaklklklepfdeheocmaaaaaaabaaaaaaaiaaaaaacaaaaaaa\n"+
				"\t\taaaaaaaaaaaaaaaaadaaaaaaaaaaaaaaapaaaaaafdfgfpfegbhcghgfheaaklkl\n"+
				"\t\tfdeieefcaeacaaaaeaaaaaaaibaaaaaafjaaaaaeegiocaaaaaaaaaaaamaaaaaa\n"+
				"\t\tfkaaaaadaagabaaaaaaaaaaafibiaaaeaahabaaaaaaaaaaaffffaaaagcbaaaad\n"+
				"\t\tlcbabaaaabaaaaaagcbaaaadlcbabaaaacaaaaaagcbaaaaddcbabaaaadaaaaaa\n"+
				"\t\tgcbaaaaddcbabaaaaeaaaaaagfaaaaadpccabaaaaaaaaaaagiaaaaacabaaaaaa\n"+
				"\t\tefaaaaajpcaabaaaaaaaaaaaegbabaaaaeaaaaaaeghobaaaaaaaaaaaaagabaaa\n"+
				"\t\taaaaaaaaaaaaaaajbcaabaaaaaaaaaaadkaabaaaaaaaaaaaakiacaiaebaaaaaa\n"+
				"\t\taaaaaaaaacaaaaaadbaaaaahbcaabaaaaaaaaaaaakaabaaaaaaaaaaaabeaaaaa\n"+
				"\t\taaaaaaaaanaaaeadakaabaaaaaaaaaaaaoaaaaahdcaabaaaaaaaaaaaegbabaaa\n"+
				"\t\tabaaaaaapgbpbaaaabaaaaaaaoaaaaahmcaabaaaaaaaaaaaagbebaaaacaaaaaa\n"+
				"\t\tpgbpbaaaacaaaaaaaaaaaaaidcaabaaaaaaaaaaaegaabaiaebaaaaaaaaaaaaaa\n"+
				"\t\togakbaaaaaaaaaaaaaaaaaaimcaabaaaaaaaaaaaagaebaiaebaaaaaaaaaaaaaa\n"+
				"\t\tagbebaaaadaaaaaadcaaaaakdcaabaaaaaaaaaaaagiacaaaaaaaaaaaalaaaaaa\n"+
				"\t\togakbaaaaaaaaaaaegaabaaaaaaaaaaaapaaaaahicaabaaaaaaaaaaaegaabaaa\n"+
				"\t\taaaaaaaaegaabaaaaaaaaaaaelaaaaaficaabaaaaaaaaaaadkaabaaaaaaaaaaa\n"+
				"\t\tdiaaaaahecaabaaaaaaaaaaadkaabaaaaaaaaaaaabeaaaaaaaaaaaebdgcaaaaf\n"+
				"\t\thccabaaaaaaaaaaaegacbaaaaaaaaaaadgaaaaagiccabaaaaaaaaaaabkiacaaa\n"+
				"\t\taaaaaaaaalaaaaaadoaaaaab\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"gles \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\t\"!!GLES\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"glesdesktop \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\t\"!!GLES\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"flash \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\tFloat 0 [_Cutoff]\n"+
				"\t\tFloat 1 [_EFLOW_SKINNED]\n"+
				"\t\tFloat 2 [_EFLOW_OBJID]\n"+
				"\t\tSetTexture 0 [_MainTex] 2D\n"+
				"\t\t\"agal_ps\n"+
				"\t\tc3 0.0 1.0 8.0 0.5\n"+
				"\t\t[bc]\n"+
				"\t\tciaaaaaaaaaaapacadaaaaoeaeaaaaaaaaaaaaaaafaababb tex r0, v3, s0 <2d wrap linear point>\n"+
				"\t\tacaaaaaaaaaaabacaaaaaappacaaaaaaaaaaaaoeabaaaaaa sub r0.x, r0.w, c0\n"+
				"\t\tckaaaaaaaaaaabacaaaaaaaaacaaaaaaadaaaaaaabaaaaaa slt r0.x, r0.x, c3.x\n"+
				"\t\tbfaaaaaaaaaaapacaaaaaaaaacaaaaaaaaaaaaaaaaaaaaaa neg r0, r0.x\n"+
				"\t\tafaaaaaaabaaabacaaaaaappaeaaaaaaaaaaaaaaaaaaaaaa rcp r1.x, v0.w\n"+
				"\t\tadaaaaaaabaaadacaaaaaaoeaeaaaaaaabaaaaaaacaaaaaa mul r1.xy, v0, r1.x\n"+
				"\t\tchaaaaaaaaaaaaaaaaaaaaaaacaaaaaaaaaaaaaaaaaaaaaa kil a0.none, r0.x\n"+
				"\t\tafaaaaaaaaaaabacabaaaappaeaaaaaaaaaaaaaaaaaaaaaa rcp r0.x, v1.w\n"+
				"\t\tadaaaaaaaaaaadacabaaaaoeaeaaaaaaaaaaaaaaacaaaaaa mul r0.xy, v1, r0.x\n"+
				"\t\tacaaaaaaaaaaadacaaaaaafeacaaaaaaabaaaafeacaaaaaa sub r0.xy, r0.xyyy, r1.xyyy\n"+
				"\t\tacaaaaaaabaaadacacaaaaoeaeaaaaaaaaaaaafeacaaaaaa sub r1.xy, v2, r0.xyyy\n"+
				"\t\tadaaaaaaabaaadacabaaaafeacaaaaaaabaaaaaaabaaaaaa mul r1.xy, r1.xyyy, c1.x\n"+
				"\t\tabaaaaaaabaaadacabaaaafeacaaaaaaaaaaaafeacaaaaaa add r1.xy, r1.xyyy, r0.xyyy\n"+
				"\t\tadaaaaaaaaaaadacabaaaafeacaaaaaaabaaaafeacaaaaaa mul r0.xy, r1.xyyy, r1.xyyy\n"+
				"\t\tabaaaaaaaaaaabacaaaaaaaaacaaaaaaaaaaaaffacaaaaaa add r0.x, r0.x, r0.y\n"+
				"\t\takaaaaaaaaaaabacaaaaaaaaacaaaaaaaaaaaaaaaaaaaaaa rsq r0.x, r0.x\n"+
				"\t\tadaaaaaaabaaadacaaaaaaaaacaaaaaaabaaaafeacaaaaaa mul r1.xy, r0.x, r1.xyyy\n"+
				"\t\tafaaaaaaaaaaabacaaaaaaaaacaaaaaaaaaaaaaaaaaaaaaa rcp r0.x, r0.x\n"+
				"\t\tadaaaaaaabaaaeacaaaaaaaaacaaaaaaadaaaaoeabaaaaaa mul r1.z, r0.x, c3\n"+
				"\t\tadaaaaaaabaaadacabaaaafeacaaaaaaadaaaappabaaaaaa mul r1.xy, r1.xyyy, c3.w\n"+
				"\t\tabaaaaaaabaaadacabaaaafeacaaaaaaadaaaappabaaaaaa add r1.xy, r1.xyyy, c3.w\n"+
				"\t\taaaaaaaaaaaaaiacacaaaaaaabaaaaaaaaaaaaaaaaaaaaaa mov r0.w, c2.x\n"+
				"\t\taaaaaaaaaaaaahacabaaaakeacaaaaaaaaaaaaaaaaaaaaaa mov r0.xyz, r1.xyzz\n"+
				"\t\tbgaaaaaaaaaaahacaaaaaakeacaaaaaaaaaaaaaaaaaaaaaa sat r0.xyz, r0.xyzz\n"+
				"\t\taaaaaaaaaaaaapadaaaaaaoeacaaaaaaaaaaaaaaaaaaaaaa mov o0, r0\n"+
				"\t\t\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"d3d11_9x \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\tConstBuffer \"$Globals\" 192 // 184 used size, 7 vars\n"+
				"\t\tFloat 32 [_Cutoff]\n"+
				"\t\tFloat 176 [_EFLOW_SKINNED]\n"+
				"\t\tFloat 180 [_EFLOW_OBJID]\n"+
				"\t\tBindCB \"$Globals\" 0\n"+
				"\t\tSetTexture 0 [_MainTex] 2D 0\n"+
				"\t\t// 15 instructions, 1 temp regs, 0 temp arrays:\n"+
				"\t\t// ALU 9 float, 0 int, 0 uint\n"+
				"\t\t// TEX 1 (0 load, 0 comp, 0 bias, 0 grad)\n"+
				"\t\t// FLOW 1 static, 0 dynamic\n"+
				"\t\t\"ps_4_0_level_9_3\n"+
				"\t\teefiecedjkjnjkbdkmgingjgdlbiinnoknbbbkibabaaaaaaimaeaaaaaeaaaaaa\n"+
				"\t\tdaaaaaaakmabaaaaliadaaaafiaeaaaaebgpgodjheabaaaaheabaaaaaaacpppp\n"+
				"\t\tdeabaaaaeaaaaaaaacaaciaaaaaaeaaaaaaaeaaaabaaceaaaaaaeaaaaaaaaaaa\n"+
				"\t\taaaaacaaabaaaaaaaaaaaaaaaaaaalaaabaaabaaaaaaaaaaabacppppfbaaaaaf\n"+
				"\t\tacaaapkaaaaaaaaaaaaaaaebaaaaaaaaaaaaaaaabpaaaaacaaaaaaiaaaaaapla\n"+
				"\t\tbpaaaaacaaaaaaiaabaaaplabpaaaaacaaaaaaiaacaaaplabpaaaaacaaaaaaia\n"+
				"\t\tadaaadlabpaaaaacaaaaaajaaaaiapkaecaaaaadaaaaapiaadaaoelaaaaioeka\n"+
				"\t\tacaaaaadaaaaapiaaaaappiaaaaaaakbebaaaaabaaaaapiaagaaaaacaaaaabia\n"+
				"\t\taaaapplaafaaaaadaaaacdiaaaaaaaiaaaaaoelaagaaaaacaaaaaeiaabaappla\n"+
				"\t\taeaaaaaeaaaaadiaabaaoelaaaaakkiaaaaaoeibbcaaaaaeabaacdiaabaaaaka\n"+
				"\t\tacaaoelaaaaaoeiafkaaaaaeaaaacbiaabaaoeiaabaaoeiaacaaaakaahaaaaac\n"+
				"\t\taaaacbiaaaaaaaiaagaaaaacaaaacbiaaaaaaaiaafaaaaadabaaceiaaaaaaaia\n"+
				"\t\tacaaffkaabaaaaacabaadhiaabaaoeiaabaaaaacabaaciiaabaaffkaabaaaaac\n"+
				"\t\taaaicpiaabaaoeiappppaaaafdeieefcaeacaaaaeaaaaaaaibaaaaaafjaaaaae\n"+
				"\t\tegiocaaaaaaaaaaaamaaaaaafkaaaaadaagabaaaaaaaaaaafibiaaaeaahabaaa\n"+
				"\t\taaaaaaaaffffaaaagcbaaaadlcbabaaaabaaaaaagcbaaaadlcbabaaaacaaaaaa\n"+
				"\t\tgcbaaaaddcbabaaaadaaaaaagcbaaaaddcbabaaaaeaaaaaagfaaaaadpccabaaa\n"+
				"\t\taaaaaaaagiaaaaacabaaaaaaefaaaaajpcaabaaaaaaaaaaaegbabaaaaeaaaaaa\n"+
				"\t\teghobaaaaaaaaaaaaagabaaaaaaaaaaaaaaaaaajbcaabaaaaaaaaaaadkaabaaa\n"+
				"\t\taaaaaaaaakiacaiaebaaaaaaaaaaaaaaacaaaaaadbaaaaahbcaabaaaaaaaaaaa\n"+
				"\t\takaabaaaaaaaaaaaabeaaaaaaaaaaaaaanaaaeadakaabaaaaaaaaaaaaoaaaaah\n"+
				"\t\tdcaabaaaaaaaaaaaegbabaaaabaaaaaapgbpbaaaabaaaaaaaoaaaaahmcaabaaa\n"+
				"\t\taaaaaaaaagbebaaaacaaaaaapgbpbaaaacaaaaaaaaaaaaaidcaabaaaaaaaaaaa\n"+
				"\t\tegaabaiaebaaaaaaaaaaaaaaogakbaaaaaaaaaaaaaaaaaaimcaabaaaaaaaaaaa\n"+
				"\t\tagaebaiaebaaaaaaaaaaaaaaagbebaaaadaaaaaadcaaaaakdcaabaaaaaaaaaaa\n"+
				"\t\tagiacaaaaaaaaaaaalaaaaaaogakbaaaaaaaaaaaegaabaaaaaaaaaaaapaaaaah\n"+
				"\t\ticaabaaaaaaaaaaaegaabaaaaaaaaaaaegaabaaaaaaaaaaaelaaaaaficaabaaa\n"+
				"\t\taaaaaaaadkaabaaaaaaaaaaadiaaaaahecaabaaaaaaaaaaadkaabaaaaaaaaaaa\n"+
				"\t\tabeaaaaaaaaaaaebdgcaaaafhccabaaaaaaaaaaaegacbaaaaaaaaaaadgaaaaag\n"+
				"\t\ticcabaaaaaaaaaaabkiacaaaaaaaaaaaalaaaaaadoaaaaabejfdeheojiaaaaaa\n"+
				"\t\tafaaaaaaaiaaaaaaiaaaaaaaaaaaaaaaabaaaaaaadaaaaaaaaaaaaaaapaaaaaa\n"+
				"\t\timaaaaaaaaaaaaaaaaaaaaaaadaaaaaaabaaaaaaapalaaaaimaaaaaaabaaaaaa\n"+
				"\t\taaaaaaaaadaaaaaaacaaaaaaapalaaaaimaaaaaaacaaaaaaaaaaaaaaadaaaaaa\n"+
				"\t\tadaaaaaaapadaaaaimaaaaaaadaaaaaaaaaaaaaaadaaaaaaaeaaaaaaadadaaaa\n"+
				"\t\tfdfgfpfagphdgjhegjgpgoaafeeffiedepepfceeaaklklklepfdeheocmaaaaaa\n"+
				"\t\tabaaaaaaaiaaaaaacaaaaaaaaaaaaaaaaaaaaaaaadaaaaaaaaaaaaaaapaaaaaa\n"+
				"\t\tfdfgfpfegbhcghgfheaaklkl\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\t#LINE 128\n"+
				"\n"+
				"\t\t}\t\t\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tFallBack Off\n"+
				"\t\t}";
				
		}
	// Reached only when the "4." test failed, because that branch returns. In the d3d9 vertex
	// programs of both texts, the y of the previous and current projections is negated. This flips
	// the sign of the y motion on that renderer before packing. The gles and glesdesktop fragment
	// entries are bare "!!GLES" stubs, because their real fragment code sits in the vertex entry's
	// #ifdef FRAGMENT section.
	if (Application.unityVersion.StartsWith("3."))
		{

			// In this branch the GLSL uses length() and normalize() where the other branch spells
			// out sqrt(dot()). The cutout SubShader samples _MainTex at uv0 * _MainTex_ST.xy +
			// _MainTex_ST.zw. For example, uv (0.5, 0.5) with ST (2, 2, 0.1, 0) samples (1.1,
			// 1.0). It discards the pixel when alpha minus _Cutoff is below 0, so alpha 0.2
			// against the default 0.25 gives -0.05 and the pixel is discarded. Unlike the opaque
			// pass in the GLSL text, it clamps xyz together. So the earlier length 0.5 gives z = 8
			// * 0.5 = 4, which is stored as 1.
			return ""+
				"\t\n"+
				"\t\t\n"+
				"\t\tShader \"Hidden/EasyflowVectors\" {\n"+
				"\t\t\tProperties {\n"+
				"\t\t\t\t_MainTex (\"Base (RGB)\", 2D) = \"white\" {}\n"+
				"\t\t\t\t_Cutoff (\"Alpha cutoff\", Range(0,1)) = 0.25\n"+
				"\t\t\t}\n"+
				"\n"+
				"\t\t\tSubShader {\n"+
				"\t\t\t\tTags { \"Queue\"=\"Geometry\" \"RenderType\"=\"Opaque\" }\n"+
				"\t\t\t\tBlend Off Fog { Mode off }\t\t\t\t\n"+
				"\t\t\t\tPass {\n"+
				"\t\t\t\t\tProgram \"vp\" {\n"+
				"\t\t// Vertex combos: 1\n"+
				"\t\t//   opengl - ALU: 14 to 14\n"+
				"\t\t//   d3d9 - ALU: 16 to 16\n"+
				"\t\tSubProgram \"opengl \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\tBind \"vertex\" Vertex\n"+
				"\t\tBind \"texcoord1\" TexCoord1\n"+
				"\t\tMatrix 5 [_EFLOW_PREV_MATRIX_MVP]\n"+
				"\t\tMatrix 9 [_EFLOW_CURR_MATRIX_MVP]\n"+
				"\t\t\"!!ARBvp1.0\n"+
				"\t\t# 14 ALU\n"+
				"\t\tPARAM c[13] = { { 0, 1 },\n"+
				"\t\t\t\tstate.matrix.mvp,\n"+
				"\t\t\t\tprogram.local[5..12] };\n"+
				"\t\tMOV result.texcoord[2].xy, vertex.texcoord[1];\n"+
				"\t\tMOV result.texcoord[2].zw, c[0].xyxy;\n"+
				"\t\tDP4 result.position.w, vertex.position, c[4];\n"+
				"\t\tDP4 result.position.z, vertex.position, c[3];\n"+
				"\t\tDP4 result.position.y, vertex.position, c[2];\n"+
				"\t\tDP4 result.position.x, vertex.position, c[1];\n"+
				"\t\tDP4 result.texcoord[0].w, vertex.position, c[8];\n"+
				"\t\tDP4 result.texcoord[0].z, vertex.position, c[7];\n"+
				"\t\tDP4 result.texcoord[0].y, vertex.position, c[6];\n"+
				"\t\tDP4 result.texcoord[0].x, vertex.position, c[5];\n"+
				"\t\tDP4 result.texcoord[1].w, vertex.position, c[12];\n"+
				"\t\tDP4 result.texcoord[1].z, vertex.position, c[11];\n"+
				"\t\tDP4 result.texcoord[1].y, vertex.position, c[10];\n"+
				"\t\tDP4 result.texcoord[1].x, vertex.position, c[9];\n"+
				"\t\tEND\n"+
				"\t\t# 14 instructions, 0 R-regs\n"+
				"\t\t\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"d3d9 \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\tBind \"vertex\" Vertex\n"+
				"\t\tBind \"texcoord1\" TexCoord1\n"+
				"\t\tMatrix 0 [glstate_matrix_mvp]\n"+
				"\t\tMatrix 4 [_EFLOW_PREV_MATRIX_MVP]\n"+
				"\t\tMatrix 8 [_EFLOW_CURR_MATRIX_MVP]\n"+
				"\t\t\"vs_2_0\n"+
				"\t\t; 16 ALU\n"+
				"\t\tdef c12, 0.00000000, 1.00000000, 0, 0\n"+
				"\t\tdcl_position0 v0\n"+
				"\t\tdcl_texcoord1 v1\n"+
				"\t\tdp4 r0.x, v0, c5\n"+
				"\t\tmov oT0.y, -r0.x\n"+
				"\t\tdp4 r0.x, v0, c9\n"+
				"\t\tmov oT2.xy, v1\n"+
				"\t\tmov oT2.zw, c12.xyxy\n"+
				"\t\tdp4 oPos.w, v0, c3\n"+
				"\t\tdp4 oPos.z, v0, c2\n"+
				"\t\tdp4 oPos.y, v0, c1\n"+
				"\t\tdp4 oPos.x, v0, c0\n"+
				"\t\tdp4 oT0.w, v0, c7\n"+
				"\t\tdp4 oT0.z, v0, c6\n"+
				"\t\tdp4 oT0.x, v0, c4\n"+
				"\t\tmov oT1.y, -r0.x\n"+
				"\t\tdp4 oT1.w, v0, c11\n"+
				"\t\tdp4 oT1.z, v0, c10\n"+
				"\t\tdp4 oT1.x, v0, c8\n"+
				"\t\t\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"gles \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\t\"!!GLES\n"+
				"\t\t#define SHADER_API_GLES 1\n"+
				"\t\t#define tex2D texture2D\n"+
				"\n"+
				"\n"+
				"\t\t#ifdef VERTEX\n"+
				"\t\t#define gl_ModelViewProjectionMatrix glstate_matrix_mvp\n"+
				"\t\tuniform mat4 glstate_matrix_mvp;\n"+
				"\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD2;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD1;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD0;\n"+
				"\n"+
				"\t\tuniform highp mat4 _EFLOW_PREV_MATRIX_MVP;\n"+
				"\t\tuniform highp mat4 _EFLOW_CURR_MATRIX_MVP;\n"+
				"\t\tattribute vec4 _glesMultiTexCoord1;\n"+
				"\t\tattribute vec4 _glesVertex;\n"+
				"\t\tvoid main ()\n"+
				"\t\t{\n"+
				"\t\t  highp vec4 tmpvar_1;\n"+
				"\t\t  tmpvar_1.zw = vec2(0.0, 1.0);\n"+
				"\t\t  tmpvar_1.xy = _glesMultiTexCoord1.xy;\n"+
				"\t\t  gl_Position = (gl_ModelViewProjectionMatrix * _glesVertex);\n"+
				"\t\t  xlv_TEXCOORD0 = (_EFLOW_PREV_MATRIX_MVP * _glesVertex);\n"+
				"\t\t  xlv_TEXCOORD1 = (_EFLOW_CURR_MATRIX_MVP * _glesVertex);\n"+
				"\t\t  xlv_TEXCOORD2 = tmpvar_1;\n"+
				"\t\t}\n"+
				"\n"+
				"\n"+
				"\n"+
				"\t\t#endif\n"+
				"\t\t#ifdef FRAGMENT\n"+
				"\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD2;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD1;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD0;\n"+
				"\t\tuniform highp float _EFLOW_SKINNED;\n"+
				"\t\tuniform highp float _EFLOW_OBJID;\n"+
				"\t\tvoid main ()\n"+
				"\t\t{\n"+
				"\t\t  mediump vec4 tmpvar_1;\n"+
				"\t\t  mediump vec3 motion;\n"+
				"\t\t  mediump vec4 pos_curr;\n"+
				"\t\t  mediump vec4 pos_prev;\n"+
				"\t\t  highp vec4 tmpvar_2;\n"+
				"\t\t  tmpvar_2 = (xlv_TEXCOORD0 / xlv_TEXCOORD0.w);\n"+
				"\t\t  pos_prev = tmpvar_2;\n"+
				"\t\t  highp vec4 tmpvar_3;\n"+
				"\t\t  tmpvar_3 = (xlv_TEXCOORD1 / xlv_TEXCOORD1.w);\n"+
				"\t\t  pos_curr = tmpvar_3;\n"+
				"\t\t  highp vec3 tmpvar_4;\n"+
				"\t\t  tmpvar_4 = mix ((pos_curr - pos_prev), xlv_TEXCOORD2, vec4(_EFLOW_SKINNED)).xyz;\n"+
				"\t\t  motion = tmpvar_4;\n"+
				"\t\t  motion.z = length (motion.xy);\n"+
				"\t\t  motion.xy = (((motion.xy / motion.z) * 0.5) + 0.5);\n"+
				"\t\t  mediump vec2 tmpvar_5;\n"+
				"\t\t  tmpvar_5 = clamp (motion.xy, 0.0, 1.0);\n"+
				"\t\t  highp vec4 tmpvar_6;\n"+
				"\t\t  tmpvar_6.xy = tmpvar_5;\n"+
				"\t\t  tmpvar_6.z = (motion.z * 8.0);\n"+
				"\t\t  tmpvar_6.w = _EFLOW_OBJID;\n"+
				"\t\t  tmpvar_1 = tmpvar_6;\n"+
				"\t\t  gl_FragData[0] = tmpvar_1;\n"+
				"\t\t}\n"+
				"\n"+
				"\n"+
				"\n"+
				"\t\t#endif\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"glesdesktop \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\t\"!!GLES\n"+
				"\t\t#define SHADER_API_GLES 1\n"+
				"\t\t#define tex2D texture2D\n"+
				"\n"+
				"\n"+
				"\t\t#ifdef VERTEX\n"+
				"\t\t#define gl_ModelViewProjectionMatrix glstate_matrix_mvp\n"+
				"\t\tuniform mat4 glstate_matrix_mvp;\n"+
				"\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD2;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD1;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD0;\n"+
				"\n"+
				"\t\tuniform highp mat4 _EFLOW_PREV_MATRIX_MVP;\n"+
				"\t\tuniform highp mat4 _EFLOW_CURR_MATRIX_MVP;\n"+
				"\t\tattribute vec4 _glesMultiTexCoord1;\n"+
				"\t\tattribute vec4 _glesVertex;\n"+
				"\t\tvoid main ()\n"+
				"\t\t{\n"+
				"\t\t  highp vec4 tmpvar_1;\n"+
				"\t\t  tmpvar_1.zw = vec2(0.0, 1.0);\n"+
				"\t\t  tmpvar_1.xy = _glesMultiTexCoord1.xy;\n"+
				"\t\t  gl_Position = (gl_ModelViewProjectionMatrix * _glesVertex);\n"+
				"\t\t  xlv_TEXCOORD0 = (_EFLOW_PREV_MATRIX_MVP * _glesVertex);\n"+
				"\t\t  xlv_TEXCOORD1 = (_EFLOW_CURR_MATRIX_MVP * _glesVertex);\n"+
				"\t\t  xlv_TEXCOORD2 = tmpvar_1;\n"+
				"\t\t}\n"+
				"\n"+
				"\n"+
				"\n"+
				"\t\t#endif\n"+
				"\t\t#ifdef FRAGMENT\n"+
				"\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD2;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD1;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD0;\n"+
				"\t\tuniform highp float _EFLOW_SKINNED;\n"+
				"\t\tuniform highp float _EFLOW_OBJID;\n"+
				"\t\tvoid main ()\n"+
				"\t\t{\n"+
				"\t\t  mediump vec4 tmpvar_1;\n"+
				"\t\t  mediump vec3 motion;\n"+
				"\t\t  mediump vec4 pos_curr;\n"+
				"\t\t  mediump vec4 pos_prev;\n"+
				"\t\t  highp vec4 tmpvar_2;\n"+
				"\t\t  tmpvar_2 = (xlv_TEXCOORD0 / xlv_TEXCOORD0.w);\n"+
				"\t\t  pos_prev = tmpvar_2;\n"+
				"\t\t  highp vec4 tmpvar_3;\n"+
				"\t\t  tmpvar_3 = (xlv_TEXCOORD1 / xlv_TEXCOORD1.w);\n"+
				"\t\t  pos_curr = tmpvar_3;\n"+
				"\t\t  highp vec3 tmpvar_4;\n"+
				"\t\t  tmpvar_4 = mix ((pos_curr - pos_prev), xlv_TEXCOORD2, vec4(_EFLOW_SKINNED)).xyz;\n"+
				"\t\t  motion = tmpvar_4;\n"+
				"\t\t  motion.z = length (motion.xy);\n"+
				"\t\t  motion.xy = (((motion.xy / motion.z) * 0.5) + 0.5);\n"+
				"\t\t  mediump vec2 tmpvar_5;\n"+
				"\t\t  tmpvar_5 = clamp (motion.xy, 0.0, 1.0);\n"+
				"\t\t  highp vec4 tmpvar_6;\n"+
				"\t\t  tmpvar_6.xy = tmpvar_5;\n"+
				"\t\t  tmpvar_6.z = (motion.z * 8.0);\n"+
				"\t\t  tmpvar_6.w = _EFLOW_OBJID;\n"+
				"\t\t  tmpvar_1 = tmpvar_6;\n"+
				"\t\t  gl_FragData[0] = tmpvar_1;\n"+
				"\t\t}\n"+
				"\n"+
				"\n"+
				"\n"+
				"\t\t#endif\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"flash \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\tBind \"vertex\" Vertex\n"+
				"\t\tBind \"texcoord1\" TexCoord1\n"+
				"\t\tMatrix 0 [glstate_matrix_mvp]\n"+
				"\t\tMatrix 4 [_EFLOW_PREV_MATRIX_MVP]\n"+
				"\t\tMatrix 8 [_EFLOW_CURR_MATRIX_MVP]\n"+
				"\t\t\"agal_vs\n"+
				"\t\tc12 0.0 1.0 0.0 0.0\n"+
				"\t\t[bc]\n"+
				"\t\taaaaaaaaacaaadaeaeaaaaoeaaaaaaaaaaaaaaaaaaaaaaaa mov v2.xy, a4\n"+
				"\t\taaaaaaaaacaaamaeamaaaaeeabaaaaaaaaaaaaaaaaaaaaaa mov v2.zw, c12.xyxy\n"+
				"\t\tbdaaaaaaaaaaaiadaaaaaaoeaaaaaaaaadaaaaoeabaaaaaa dp4 o0.w, a0, c3\n"+
				"\t\tbdaaaaaaaaaaaeadaaaaaaoeaaaaaaaaacaaaaoeabaaaaaa dp4 o0.z, a0, c2\n"+
				"\t\tbdaaaaaaaaaaacadaaaaaaoeaaaaaaaaabaaaaoeabaaaaaa dp4 o0.y, a0, c1\n"+
				"\t\tbdaaaaaaaaaaabadaaaaaaoeaaaaaaaaaaaaaaoeabaaaaaa dp4 o0.x, a0, c0\n"+
				"\t\tbdaaaaaaaaaaaiaeaaaaaaoeaaaaaaaaahaaaaoeabaaaaaa dp4 v0.w, a0, c7\n"+
				"\t\tbdaaaaaaaaaaaeaeaaaaaaoeaaaaaaaaagaaaaoeabaaaaaa dp4 v0.z, a0, c6\n"+
				"\t\tbdaaaaaaaaaaacaeaaaaaaoeaaaaaaaaafaaaaoeabaaaaaa dp4 v0.y, a0, c5\n"+
				"\t\tbdaaaaaaaaaaabaeaaaaaaoeaaaaaaaaaeaaaaoeabaaaaaa dp4 v0.x, a0, c4\n"+
				"\t\tbdaaaaaaabaaaiaeaaaaaaoeaaaaaaaaalaaaaoeabaaaaaa dp4 v1.w, a0, c11\n"+
				"\t\tbdaaaaaaabaaaeaeaaaaaaoeaaaaaaaaakaaaaoeabaaaaaa dp4 v1.z, a0, c10\n"+
				"\t\tbdaaaaaaabaaacaeaaaaaaoeaaaaaaaaajaaaaoeabaaaaaa dp4 v1.y, a0, c9\n"+
				"\t\tbdaaaaaaabaaabaeaaaaaaoeaaaaaaaaaiaaaaoeabaaaaaa dp4 v1.x, a0, c8\n"+
				"\t\t\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\t}\n"+
				"\t\tProgram \"fp\" {\n"+
				"\t\t// Fragment combos: 1\n"+
				"\t\t//   opengl - ALU: 15 to 15, TEX: 0 to 0\n"+
				"\t\t//   d3d9 - ALU: 16 to 16\n"+
				"\t\tSubProgram \"opengl \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\tFloat 0 [_EFLOW_SKINNED]\n"+
				"\t\tFloat 1 [_EFLOW_OBJID]\n"+
				"\t\t\"!!ARBfp1.0\n"+
				"\t\tOPTION ARB_precision_hint_fastest;\n"+
				"\t\t# 15 ALU, 0 TEX\n"+
				"\t\tPARAM c[3] = { program.local[0..1],\n"+
				"\t\t\t\t{ 0.5, 8 } };\n"+
				"\t\tTEMP R0;\n"+
				"\t\tRCP R0.y, fragment.texcoord[0].w;\n"+
				"\t\tMUL R0.zw, fragment.texcoord[0].xyxy, R0.y;\n"+
				"\t\tRCP R0.x, fragment.texcoord[1].w;\n"+
				"\t\tMUL R0.xy, fragment.texcoord[1], R0.x;\n"+
				"\t\tADD R0.xy, R0, -R0.zwzw;\n"+
				"\t\tADD R0.zw, fragment.texcoord[2].xyxy, -R0.xyxy;\n"+
				"\t\tMAD R0.xy, R0.zwzw, c[0].x, R0;\n"+
				"\t\tMUL R0.zw, R0.xyxy, R0.xyxy;\n"+
				"\t\tADD R0.z, R0, R0.w;\n"+
				"\t\tRSQ R0.z, R0.z;\n"+
				"\t\tMUL R0.xy, R0.z, R0;\n"+
				"\t\tRCP R0.z, R0.z;\n"+
				"\t\tMAD_SAT result.color.xy, R0, c[2].x, c[2].x;\n"+
				"\t\tMUL result.color.z, R0, c[2].y;\n"+
				"\t\tMOV result.color.w, c[1].x;\n"+
				"\t\tEND\n"+
				"\t\t# 15 instructions, 1 R-regs\n"+
				"\t\t\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"d3d9 \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\tFloat 0 [_EFLOW_SKINNED]\n"+
				"\t\tFloat 1 [_EFLOW_OBJID]\n"+
				"\t\t\"ps_2_0\n"+
				"\t\t; 16 ALU\n"+
				"\t\tdef c2, 0.50000000, 8.00000000, 0, 0\n"+
				"\t\tdcl t0.xyzw\n"+
				"\t\tdcl t1.xyzw\n"+
				"\t\tdcl t2.xy\n"+
				"\t\trcp r1.x, t0.w\n"+
				"\t\trcp r0.x, t1.w\n"+
				"\t\tmul r1.xy, t0, r1.x\n"+
				"\t\tmul r0.xy, t1, r0.x\n"+
				"\t\tadd_pp r0.xy, r0, -r1\n"+
				"\t\tadd_pp r1.xy, t2, -r0\n"+
				"\t\tmad_pp r1.xy, r1, c0.x, r0\n"+
				"\t\tmul_pp r0.xy, r1, r1\n"+
				"\t\tadd_pp r0.x, r0, r0.y\n"+
				"\t\trsq_pp r0.x, r0.x\n"+
				"\t\tmul_pp r1.xy, r0.x, r1\n"+
				"\t\trcp_pp r0.x, r0.x\n"+
				"\t\tmad_sat r1.xy, r1, c2.x, c2.x\n"+
				"\t\tmov_pp r1.w, c1.x\n"+
				"\t\tmul_pp r1.z, r0.x, c2.y\n"+
				"\t\tmov_pp oC0, r1\n"+
				"\t\t\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"gles \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\t\"!!GLES\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"glesdesktop \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\t\"!!GLES\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"flash \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\tFloat 0 [_EFLOW_SKINNED]\n"+
				"\t\tFloat 1 [_EFLOW_OBJID]\n"+
				"\t\t\"agal_ps\n"+
				"\t\tc2 0.5 8.0 0.0 0.0\n"+
				"\t\t[bc]\n"+
				"\t\tafaaaaaaabaaabacaaaaaappaeaaaaaaaaaaaaaaaaaaaaaa rcp r1.x, v0.w\n"+
				"\t\tafaaaaaaaaaaabacabaaaappaeaaaaaaaaaaaaaaaaaaaaaa rcp r0.x, v1.w\n"+
				"\t\tadaaaaaaabaaadacaaaaaaoeaeaaaaaaabaaaaaaacaaaaaa mul r1.xy, v0, r1.x\n"+
				"\t\tadaaaaaaaaaaadacabaaaaoeaeaaaaaaaaaaaaaaacaaaaaa mul r0.xy, v1, r0.x\n"+
				"\t\tacaaaaaaaaaaadacaaaaaafeacaaaaaaabaaaafeacaaaaaa sub r0.xy, r0.xyyy, r1.xyyy\n"+
				"\t\tacaaaaaaabaaadacacaaaaoeaeaaaaaaaaaaaafeacaaaaaa sub r1.xy, v2, r0.xyyy\n"+
				"\t\tadaaaaaaabaaadacabaaaafeacaaaaaaaaaaaaaaabaaaaaa mul r1.xy, r1.xyyy, c0.x\n"+
				"\t\tabaaaaaaabaaadacabaaaafeacaaaaaaaaaaaafeacaaaaaa add r1.xy, r1.xyyy, r0.xyyy\n"+
				"\t\tadaaaaaaaaaaadacabaaaafeacaaaaaaabaaaafeacaaaaaa mul r0.xy, r1.xyyy, r1.xyyy\n"+
				"\t\tabaaaaaaaaaaabacaaaaaaaaacaaaaaaaaaaaaffacaaaaaa add r0.x, r0.x, r0.y\n"+
				"\t\takaaaaaaaaaaabacaaaaaaaaacaaaaaaaaaaaaaaaaaaaaaa rsq r0.x, r0.x\n"+
				"\t\tadaaaaaaabaaadacaaaaaaaaacaaaaaaabaaaafeacaaaaaa mul r1.xy, r0.x, r1.xyyy\n"+
				"\t\tafaaaaaaaaaaabacaaaaaaaaacaaaaaaaaaaaaaaaaaaaaaa rcp r0.x, r0.x\n"+
				"\t\tadaaaaaaabaaadacabaaaafeacaaaaaaacaaaaaaabaaaaaa mul r1.xy, r1.xyyy, c2.x\n"+
				"\t\tabaaaaaaabaaadacabaaaafeacaaaaaaacaaaaaaabaaaaaa add r1.xy, r1.xyyy, c2.x\n"+
				"\t\tbgaaaaaaabaaadacabaaaafeacaaaaaaaaaaaaaaaaaaaaaa sat r1.xy, r1.xyyy\n"+
				"\t\taaaaaaaaabaaaiacabaaaaaaabaaaaaaaaaaaaaaaaaaaaaa mov r1.w, c1.x\n"+
				"\t\tadaaaaaaabaaaeacaaaaaaaaacaaaaaaacaaaaffabaaaaaa mul r1.z, r0.x, c2.y\n"+
				"\t\taaaaaaaaaaaaapadabaaaaoeacaaaaaaaaaaaaaaaaaaaaaa mov o0, r1\n"+
				"\t\t\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\t#LINE 62\n"+
				"\n"+
				"\t\t\t\t}\n"+
				"\t\t\t}\n"+
				"\n"+
				"\t\t\tSubShader {\t\t\n"+
				"\t\t\t\tTags { \"Queue\"=\"AlphaTest\" \"IgnoreProjector\"=\"True\" \"RenderType\"=\"TransparentCutout\" }\n"+
				"\t\t\t\tBlend Off Fog { Mode off }\t\t\n"+
				"\t\t\t\tPass {\t\t\t\n"+
				"\t\t\t\t\tProgram \"vp\" {\n"+
				"\t\t// Vertex combos: 1\n"+
				"\t\t//   opengl - ALU: 15 to 15\n"+
				"\t\t//   d3d9 - ALU: 17 to 17\n"+
				"\t\tSubProgram \"opengl \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\tBind \"vertex\" Vertex\n"+
				"\t\tBind \"texcoord\" TexCoord0\n"+
				"\t\tBind \"texcoord1\" TexCoord1\n"+
				"\t\tVector 13 [_MainTex_ST]\n"+
				"\t\tMatrix 5 [_EFLOW_PREV_MATRIX_MVP]\n"+
				"\t\tMatrix 9 [_EFLOW_CURR_MATRIX_MVP]\n"+
				"\t\t\"!!ARBvp1.0\n"+
				"\t\t# 15 ALU\n"+
				"\t\tPARAM c[14] = { { 0, 1 },\n"+
				"\t\t\t\tstate.matrix.mvp,\n"+
				"\t\t\t\tprogram.local[5..13] };\n"+
				"\t\tMOV result.texcoord[2].xy, vertex.texcoord[1];\n"+
				"\t\tMOV result.texcoord[2].zw, c[0].xyxy;\n"+
				"\t\tMAD result.texcoord[3].xy, vertex.texcoord[0], c[13], c[13].zwzw;\n"+
				"\t\tDP4 result.position.w, vertex.position, c[4];\n"+
				"\t\tDP4 result.position.z, vertex.position, c[3];\n"+
				"\t\tDP4 result.position.y, vertex.position, c[2];\n"+
				"\t\tDP4 result.position.x, vertex.position, c[1];\n"+
				"\t\tDP4 result.texcoord[0].w, vertex.position, c[8];\n"+
				"\t\tDP4 result.texcoord[0].z, vertex.position, c[7];\n"+
				"\t\tDP4 result.texcoord[0].y, vertex.position, c[6];\n"+
				"\t\tDP4 result.texcoord[0].x, vertex.position, c[5];\n"+
				"\t\tDP4 result.texcoord[1].w, vertex.position, c[12];\n"+
				"\t\tDP4 result.texcoord[1].z, vertex.position, c[11];\n"+
				"\t\tDP4 result.texcoord[1].y, vertex.position, c[10];\n"+
				"\t\tDP4 result.texcoord[1].x, vertex.position, c[9];\n"+
				"\t\tEND\n"+
				"\t\t# 15 instructions, 0 R-regs\n"+
				"\t\t\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"d3d9 \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\tBind \"vertex\" Vertex\n"+
				"\t\tBind \"texcoord\" TexCoord0\n"+
				"\t\tBind \"texcoord1\" TexCoord1\n"+
				"\t\tMatrix 0 [glstate_matrix_mvp]\n"+
				"\t\tVector 12 [_MainTex_ST]\n"+
				"\t\tMatrix 4 [_EFLOW_PREV_MATRIX_MVP]\n"+
				"\t\tMatrix 8 [_EFLOW_CURR_MATRIX_MVP]\n"+
				"\t\t\"vs_2_0\n"+
				"\t\t; 17 ALU\n"+
				"\t\tdef c13, 0.00000000, 1.00000000, 0, 0\n"+
				"\t\tdcl_position0 v0\n"+
				"\t\tdcl_texcoord0 v1\n"+
				"\t\tdcl_texcoord1 v2\n"+
				"\t\tdp4 r0.x, v0, c5\n"+
				"\t\tmov oT0.y, -r0.x\n"+
				"\t\tdp4 r0.x, v0, c9\n"+
				"\t\tmov oT2.xy, v2\n"+
				"\t\tmov oT2.zw, c13.xyxy\n"+
				"\t\tmad oT3.xy, v1, c12, c12.zwzw\n"+
				"\t\tdp4 oPos.w, v0, c3\n"+
				"\t\tdp4 oPos.z, v0, c2\n"+
				"\t\tdp4 oPos.y, v0, c1\n"+
				"\t\tdp4 oPos.x, v0, c0\n"+
				"\t\tdp4 oT0.w, v0, c7\n"+
				"\t\tdp4 oT0.z, v0, c6\n"+
				"\t\tdp4 oT0.x, v0, c4\n"+
				"\t\tmov oT1.y, -r0.x\n"+
				"\t\tdp4 oT1.w, v0, c11\n"+
				"\t\tdp4 oT1.z, v0, c10\n"+
				"\t\tdp4 oT1.x, v0, c8\n"+
				"\t\t\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"gles \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\t\"!!GLES\n"+
				"\t\t#define SHADER_API_GLES 1\n"+
				"\t\t#define tex2D texture2D\n"+
				"\n"+
				"\n"+
				"\t\t#ifdef VERTEX\n"+
				"\t\t#define gl_ModelViewProjectionMatrix glstate_matrix_mvp\n"+
				"\t\tuniform mat4 glstate_matrix_mvp;\n"+
				"\n"+
				"\t\tvarying highp vec2 xlv_TEXCOORD3;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD2;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD1;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD0;\n"+
				"\n"+
				"\t\tuniform highp vec4 _MainTex_ST;\n"+
				"\t\tuniform highp mat4 _EFLOW_PREV_MATRIX_MVP;\n"+
				"\t\tuniform highp mat4 _EFLOW_CURR_MATRIX_MVP;\n"+
				"\t\tattribute vec4 _glesMultiTexCoord1;\n"+
				"\t\tattribute vec4 _glesMultiTexCoord0;\n"+
				"\t\tattribute vec4 _glesVertex;\n"+
				"\t\tvoid main ()\n"+
				"\t\t{\n"+
				"\t\t  highp vec4 tmpvar_1;\n"+
				"\t\t  tmpvar_1.zw = vec2(0.0, 1.0);\n"+
				"\t\t  tmpvar_1.xy = _glesMultiTexCoord1.xy;\n"+
				"\t\t  gl_Position = (gl_ModelViewProjectionMatrix * _glesVertex);\n"+
				"\t\t  xlv_TEXCOORD0 = (_EFLOW_PREV_MATRIX_MVP * _glesVertex);\n"+
				"\t\t  xlv_TEXCOORD1 = (_EFLOW_CURR_MATRIX_MVP * _glesVertex);\n"+
				"\t\t  xlv_TEXCOORD2 = tmpvar_1;\n"+
				"\t\t  xlv_TEXCOORD3 = ((_glesMultiTexCoord0.xy * _MainTex_ST.xy) + _MainTex_ST.zw);\n"+
				"\t\t}\n"+
				"\n"+
				"\n"+
				"\n"+
				"\t\t#endif\n"+
				"\t\t#ifdef FRAGMENT\n"+
				"\n"+
				"\t\tvarying highp vec2 xlv_TEXCOORD3;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD2;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD1;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD0;\n"+
				"\t\tuniform sampler2D _MainTex;\n"+
				"\t\tuniform highp float _EFLOW_SKINNED;\n"+
				"\t\tuniform highp float _EFLOW_OBJID;\n"+
				"\t\tuniform highp float _Cutoff;\n"+
				"\t\tvoid main ()\n"+
				"\t\t{\n"+
				"\t\t  mediump vec4 tmpvar_1;\n"+
				"\t\t  mediump vec3 motion;\n"+
				"\t\t  mediump vec4 pos_curr;\n"+
				"\t\t  mediump vec4 pos_prev;\n"+
				"\t\t  lowp vec4 tmpvar_2;\n"+
				"\t\t  tmpvar_2 = texture2D (_MainTex, xlv_TEXCOORD3);\n"+
				"\t\t  highp float x;\n"+
				"\t\t  x = (tmpvar_2.w - _Cutoff);\n"+
				"\t\t  if ((x < 0.0)) {\n"+
				"\t\t\tdiscard;\n"+
				"\t\t  };\n"+
				"\t\t  highp vec4 tmpvar_3;\n"+
				"\t\t  tmpvar_3 = (xlv_TEXCOORD0 / xlv_TEXCOORD0.w);\n"+
				"\t\t  pos_prev = tmpvar_3;\n"+
				"\t\t  highp vec4 tmpvar_4;\n"+
				"\t\t  tmpvar_4 = (xlv_TEXCOORD1 / xlv_TEXCOORD1.w);\n"+
				"\t\t  pos_curr = tmpvar_4;\n"+
				"\t\t  highp vec3 tmpvar_5;\n"+
				"\t\t  tmpvar_5 = mix ((pos_curr - pos_prev), xlv_TEXCOORD2, vec4(_EFLOW_SKINNED)).xyz;\n"+
				"\t\t  motion = tmpvar_5;\n"+
				"\t\t  motion.z = (8.0 * length (motion.xy));\n"+
				"\t\t  motion.xy = ((normalize (motion.xy) * 0.5) + 0.5);\n"+
				"\t\t  mediump vec3 tmpvar_6;\n"+
				"\t\t  tmpvar_6 = clamp (motion, 0.0, 1.0);\n"+
				"\t\t  highp vec4 tmpvar_7;\n"+
				"\t\t  tmpvar_7.xyz = tmpvar_6;\n"+
				"\t\t  tmpvar_7.w = _EFLOW_OBJID;\n"+
				"\t\t  tmpvar_1 = tmpvar_7;\n"+
				"\t\t  gl_FragData[0] = tmpvar_1;\n"+
				"\t\t}\n"+
				"\n"+
				"\n"+
				"\n"+
				"\t\t#endif\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"glesdesktop \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\t\"!!GLES\n"+
				"\t\t#define SHADER_API_GLES 1\n"+
				"\t\t#define tex2D texture2D\n"+
				"\n"+
				"\n"+
				"\t\t#ifdef VERTEX\n"+
				"\t\t#define gl_ModelViewProjectionMatrix glstate_matrix_mvp\n"+
				"\t\tuniform mat4 glstate_matrix_mvp;\n"+
				"\n"+
				"\t\tvarying highp vec2 xlv_TEXCOORD3;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD2;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD1;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD0;\n"+
				"\n"+
				"\t\tuniform highp vec4 _MainTex_ST;\n"+
				"\t\tuniform highp mat4 _EFLOW_PREV_MATRIX_MVP;\n"+
				"\t\tuniform highp mat4 _EFLOW_CURR_MATRIX_MVP;\n"+
				"\t\tattribute vec4 _glesMultiTexCoord1;\n"+
				"\t\tattribute vec4 _glesMultiTexCoord0;\n"+
				"\t\tattribute vec4 _glesVertex;\n"+
				"\t\tvoid main ()\n"+
				"\t\t{\n"+
				"\t\t  highp vec4 tmpvar_1;\n"+
				"\t\t  tmpvar_1.zw = vec2(0.0, 1.0);\n"+
				"\t\t  tmpvar_1.xy = _glesMultiTexCoord1.xy;\n"+
				"\t\t  gl_Position = (gl_ModelViewProjectionMatrix * _glesVertex);\n"+
				"\t\t  xlv_TEXCOORD0 = (_EFLOW_PREV_MATRIX_MVP * _glesVertex);\n"+
				"\t\t  xlv_TEXCOORD1 = (_EFLOW_CURR_MATRIX_MVP * _glesVertex);\n"+
				"\t\t  xlv_TEXCOORD2 = tmpvar_1;\n"+
				"\t\t  xlv_TEXCOORD3 = ((_glesMultiTexCoord0.xy * _MainTex_ST.xy) + _MainTex_ST.zw);\n"+
				"\t\t}\n"+
				"\n"+
				"\n"+
				"\n"+
				"\t\t#endif\n"+
				"\t\t#ifdef FRAGMENT\n"+
				"\n"+
				"\t\tvarying highp vec2 xlv_TEXCOORD3;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD2;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD1;\n"+
				"\t\tvarying highp vec4 xlv_TEXCOORD0;\n"+
				"\t\tuniform sampler2D _MainTex;\n"+
				"\t\tuniform highp float _EFLOW_SKINNED;\n"+
				"\t\tuniform highp float _EFLOW_OBJID;\n"+
				"\t\tuniform highp float _Cutoff;\n"+
				"\t\tvoid main ()\n"+
				"\t\t{\n"+
				"\t\t  mediump vec4 tmpvar_1;\n"+
				"\t\t  mediump vec3 motion;\n"+
				"\t\t  mediump vec4 pos_curr;\n"+
				"\t\t  mediump vec4 pos_prev;\n"+
				"\t\t  lowp vec4 tmpvar_2;\n"+
				"\t\t  tmpvar_2 = texture2D (_MainTex, xlv_TEXCOORD3);\n"+
				"\t\t  highp float x;\n"+
				"\t\t  x = (tmpvar_2.w - _Cutoff);\n"+
				"\t\t  if ((x < 0.0)) {\n"+
				"\t\t\tdiscard;\n"+
				"\t\t  };\n"+
				"\t\t  highp vec4 tmpvar_3;\n"+
				"\t\t  tmpvar_3 = (xlv_TEXCOORD0 / xlv_TEXCOORD0.w);\n"+
				"\t\t  pos_prev = tmpvar_3;\n"+
				"\t\t  highp vec4 tmpvar_4;\n"+
				"\t\t  tmpvar_4 = (xlv_TEXCOORD1 / xlv_TEXCOORD1.w);\n"+
				"\t\t  pos_curr = tmpvar_4;\n"+
				"\t\t  highp vec3 tmpvar_5;\n"+
				"\t\t  tmpvar_5 = mix ((pos_curr - pos_prev), xlv_TEXCOORD2, vec4(_EFLOW_SKINNED)).xyz;\n"+
				"\t\t  motion = tmpvar_5;\n"+
				"\t\t  motion.z = (8.0 * length (motion.xy));\n"+
				"\t\t  motion.xy = ((normalize (motion.xy) * 0.5) + 0.5);\n"+
				"\t\t  mediump vec3 tmpvar_6;\n"+
				"\t\t  tmpvar_6 = clamp (motion, 0.0, 1.0);\n"+
				"\t\t  highp vec4 tmpvar_7;\n"+
				"\t\t  tmpvar_7.xyz = tmpvar_6;\n"+
				"\t\t  tmpvar_7.w = _EFLOW_OBJID;\n"+
				"\t\t  tmpvar_1 = tmpvar_7;\n"+
				"\t\t  gl_FragData[0] = tmpvar_1;\n"+
				"\t\t}\n"+
				"\n"+
				"\n"+
				"\n"+
				"\t\t#endif\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"flash \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\tBind \"vertex\" Vertex\n"+
				"\t\tBind \"texcoord\" TexCoord0\n"+
				"\t\tBind \"texcoord1\" TexCoord1\n"+
				"\t\tMatrix 0 [glstate_matrix_mvp]\n"+
				"\t\tVector 12 [_MainTex_ST]\n"+
				"\t\tMatrix 4 [_EFLOW_PREV_MATRIX_MVP]\n"+
				"\t\tMatrix 8 [_EFLOW_CURR_MATRIX_MVP]\n"+
				"\t\t\"agal_vs\n"+
				"\t\tc13 0.0 1.0 0.0 0.0\n"+
				"\t\t[bc]\n"+
				"\t\taaaaaaaaacaaadaeaeaaaaoeaaaaaaaaaaaaaaaaaaaaaaaa mov v2.xy, a4\n"+
				"\t\taaaaaaaaacaaamaeanaaaaeeabaaaaaaaaaaaaaaaaaaaaaa mov v2.zw, c13.xyxy\n"+
				"\t\tadaaaaaaaaaaadacadaaaaoeaaaaaaaaamaaaaoeabaaaaaa mul r0.xy, a3, c12\n"+
				"\t\tabaaaaaaadaaadaeaaaaaafeacaaaaaaamaaaaooabaaaaaa add v3.xy, r0.xyyy, c12.zwzw\n"+
				"\t\tbdaaaaaaaaaaaiadaaaaaaoeaaaaaaaaadaaaaoeabaaaaaa dp4 o0.w, a0, c3\n"+
				"\t\tbdaaaaaaaaaaaeadaaaaaaoeaaaaaaaaacaaaaoeabaaaaaa dp4 o0.z, a0, c2\n"+
				"\t\tbdaaaaaaaaaaacadaaaaaaoeaaaaaaaaabaaaaoeabaaaaaa dp4 o0.y, a0, c1\n"+
				"\t\tbdaaaaaaaaaaabadaaaaaaoeaaaaaaaaaaaaaaoeabaaaaaa dp4 o0.x, a0, c0\n"+
				"\t\tbdaaaaaaaaaaaiaeaaaaaaoeaaaaaaaaahaaaaoeabaaaaaa dp4 v0.w, a0, c7\n"+
				"\t\tbdaaaaaaaaaaaeaeaaaaaaoeaaaaaaaaagaaaaoeabaaaaaa dp4 v0.z, a0, c6\n"+
				"\t\tbdaaaaaaaaaaacaeaaaaaaoeaaaaaaaaafaaaaoeabaaaaaa dp4 v0.y, a0, c5\n"+
				"\t\tbdaaaaaaaaaaabaeaaaaaaoeaaaaaaaaaeaaaaoeabaaaaaa dp4 v0.x, a0, c4\n"+
				"\t\tbdaaaaaaabaaaiaeaaaaaaoeaaaaaaaaalaaaaoeabaaaaaa dp4 v1.w, a0, c11\n"+
				"\t\tbdaaaaaaabaaaeaeaaaaaaoeaaaaaaaaakaaaaoeabaaaaaa dp4 v1.z, a0, c10\n"+
				"\t\tbdaaaaaaabaaacaeaaaaaaoeaaaaaaaaajaaaaoeabaaaaaa dp4 v1.y, a0, c9\n"+
				"\t\tbdaaaaaaabaaabaeaaaaaaoeaaaaaaaaaiaaaaoeabaaaaaa dp4 v1.x, a0, c8\n"+
				"\t\taaaaaaaaadaaamaeaaaaaaoeabaaaaaaaaaaaaaaaaaaaaaa mov v3.zw, c0\n"+
				"\t\t\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\t}\n"+
				"\t\tProgram \"fp\" {\n"+
				"\t\t// Fragment combos: 1\n"+
				"\t\t//   opengl - ALU: 19 to 19, TEX: 1 to 1\n"+
				"\t\t//   d3d9 - ALU: 20 to 20, TEX: 2 to 2\n"+
				"\t\tSubProgram \"opengl \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\tFloat 0 [_Cutoff]\n"+
				"\t\tFloat 1 [_EFLOW_SKINNED]\n"+
				"\t\tFloat 2 [_EFLOW_OBJID]\n"+
				"\t\tSetTexture 0 [_MainTex] 2D\n"+
				"\t\t\"!!ARBfp1.0\n"+
				"\t\tOPTION ARB_precision_hint_fastest;\n"+
				"\t\t# 19 ALU, 1 TEX\n"+
				"\t\tPARAM c[4] = { program.local[0..2],\n"+
				"\t\t\t\t{ 8, 0.5 } };\n"+
				"\t\tTEMP R0;\n"+
				"\t\tTEX R0.w, fragment.texcoord[3], texture[0], 2D;\n"+
				"\t\tSLT R0.x, R0.w, c[0];\n"+
				"\t\tRCP R0.y, fragment.texcoord[0].w;\n"+
				"\t\tMUL R0.zw, fragment.texcoord[0].xyxy, R0.y;\n"+
				"\t\tMOV result.color.w, c[2].x;\n"+
				"\t\tKIL -R0.x;\n"+
				"\t\tRCP R0.x, fragment.texcoord[1].w;\n"+
				"\t\tMUL R0.xy, fragment.texcoord[1], R0.x;\n"+
				"\t\tADD R0.xy, R0, -R0.zwzw;\n"+
				"\t\tADD R0.zw, fragment.texcoord[2].xyxy, -R0.xyxy;\n"+
				"\t\tMAD R0.xy, R0.zwzw, c[1].x, R0;\n"+
				"\t\tMUL R0.zw, R0.xyxy, R0.xyxy;\n"+
				"\t\tADD R0.z, R0, R0.w;\n"+
				"\t\tRSQ R0.z, R0.z;\n"+
				"\t\tMUL R0.xy, R0.z, R0;\n"+
				"\t\tMAD R0.xy, R0, c[3].y, c[3].y;\n"+
				"\t\tRCP R0.z, R0.z;\n"+
				"\t\tMUL R0.z, R0, c[3].x;\n"+
				"\t\tMOV_SAT result.color.xyz, R0;\n"+
				"\t\tEND\n"+
				"\t\t# 19 instructions, 1 R-regs\n"+
				"\t\t\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"d3d9 \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\tFloat 0 [_Cutoff]\n"+
				"\t\tFloat 1 [_EFLOW_SKINNED]\n"+
				"\t\tFloat 2 [_EFLOW_OBJID]\n"+
				"\t\tSetTexture 0 [_MainTex] 2D\n"+
				"\t\t\"ps_2_0\n"+
				"\t\t; 20 ALU, 2 TEX\n"+
				"\t\tdcl_2d s0\n"+
				"\t\tdef c3, 0.00000000, 1.00000000, 8.00000000, 0.50000000\n"+
				"\t\tdcl t0.xyzw\n"+
				"\t\tdcl t1.xyzw\n"+
				"\t\tdcl t2.xy\n"+
				"\t\tdcl t3.xy\n"+
				"\t\ttexld r0, t3, s0\n"+
				"\t\tadd r0.x, r0.w, -c0\n"+
				"\t\tcmp r0.x, r0, c3, c3.y\n"+
				"\t\tmov_pp r0, -r0.x\n"+
				"\t\trcp r1.x, t0.w\n"+
				"\t\tmul r1.xy, t0, r1.x\n"+
				"\t\ttexkill r0.xyzw\n"+
				"\t\trcp r0.x, t1.w\n"+
				"\t\tmul r0.xy, t1, r0.x\n"+
				"\t\tadd_pp r0.xy, r0, -r1\n"+
				"\t\tadd_pp r1.xy, t2, -r0\n"+
				"\t\tmad_pp r1.xy, r1, c1.x, r0\n"+
				"\t\tmul_pp r0.xy, r1, r1\n"+
				"\t\tadd_pp r0.x, r0, r0.y\n"+
				"\t\trsq_pp r0.x, r0.x\n"+
				"\t\tmul_pp r1.xy, r0.x, r1\n"+
				"\t\tmad_pp r1.xy, r1, c3.w, c3.w\n"+
				"\t\trcp_pp r0.x, r0.x\n"+
				"\t\tmul_pp r1.z, r0.x, c3\n"+
				"\t\tmov_pp r0.w, c2.x\n"+
				"\t\tmov_pp_sat r0.xyz, r1\n"+
				"\t\tmov_pp oC0, r0\n"+
				"\t\t\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"gles \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\t\"!!GLES\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"glesdesktop \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\t\"!!GLES\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\tSubProgram \"flash \" {\n"+
				"\t\tKeywords { }\n"+
				"\t\tFloat 0 [_Cutoff]\n"+
				"\t\tFloat 1 [_EFLOW_SKINNED]\n"+
				"\t\tFloat 2 [_EFLOW_OBJID]\n"+
				"\t\tSetTexture 0 [_MainTex] 2D\n"+
				"\t\t\"agal_ps\n"+
				"\t\tc3 0.0 1.0 8.0 0.5\n"+
				"\t\t[bc]\n"+
				"\t\tciaaaaaaaaaaapacadaaaaoeaeaaaaaaaaaaaaaaafaababb tex r0, v3, s0 <2d wrap linear point>\n"+
				"\t\tacaaaaaaaaaaabacaaaaaappacaaaaaaaaaaaaoeabaaaaaa sub r0.x, r0.w, c0\n"+
				"\t\tckaaaaaaaaaaabacaaaaaaaaacaaaaaaadaaaaaaabaaaaaa slt r0.x, r0.x, c3.x\n"+
				"\t\tbfaaaaaaaaaaapacaaaaaaaaacaaaaaaaaaaaaaaaaaaaaaa neg r0, r0.x\n"+
				"\t\tafaaaaaaabaaabacaaaaaappaeaaaaaaaaaaaaaaaaaaaaaa rcp r1.x, v0.w\n"+
				"\t\tadaaaaaaabaaadacaaaaaaoeaeaaaaaaabaaaaaaacaaaaaa mul r1.xy, v0, r1.x\n"+
				"\t\tchaaaaaaaaaaaaaaaaaaaaaaacaaaaaaaaaaaaaaaaaaaaaa kil a0.none, r0.x\n"+
				"\t\tafaaaaaaaaaaabacabaaaappaeaaaaaaaaaaaaaaaaaaaaaa rcp r0.x, v1.w\n"+
				"\t\tadaaaaaaaaaaadacabaaaaoeaeaaaaaaaaaaaaaaacaaaaaa mul r0.xy, v1, r0.x\n"+
				"\t\tacaaaaaaaaaaadacaaaaaafeacaaaaaaabaaaafeacaaaaaa sub r0.xy, r0.xyyy, r1.xyyy\n"+
				"\t\tacaaaaaaabaaadacacaaaaoeaeaaaaaaaaaaaafeacaaaaaa sub r1.xy, v2, r0.xyyy\n"+
				"\t\tadaaaaaaabaaadacabaaaafeacaaaaaaabaaaaaaabaaaaaa mul r1.xy, r1.xyyy, c1.x\n"+
				"\t\tabaaaaaaabaaadacabaaaafeacaaaaaaaaaaaafeacaaaaaa add r1.xy, r1.xyyy, r0.xyyy\n"+
				"\t\tadaaaaaaaaaaadacabaaaafeacaaaaaaabaaaafeacaaaaaa mul r0.xy, r1.xyyy, r1.xyyy\n"+
				"\t\tabaaaaaaaaaaabacaaaaaaaaacaaaaaaaaaaaaffacaaaaaa add r0.x, r0.x, r0.y\n"+
				"\t\takaaaaaaaaaaabacaaaaaaaaacaaaaaaaaaaaaaaaaaaaaaa rsq r0.x, r0.x\n"+
				"\t\tadaaaaaaabaaadacaaaaaaaaacaaaaaaabaaaafeacaaaaaa mul r1.xy, r0.x, r1.xyyy\n"+
				"\t\tafaaaaaaaaaaabacaaaaaaaaacaaaaaaaaaaaaaaaaaaaaaa rcp r0.x, r0.x\n"+
				"\t\tadaaaaaaabaaaeacaaaaaaaaacaaaaaaadaaaaoeabaaaaaa mul r1.z, r0.x, c3\n"+
				"\t\tadaaaaaaabaaadacabaaaafeacaaaaaaadaaaappabaaaaaa mul r1.xy, r1.xyyy, c3.w\n"+
				"\t\tabaaaaaaabaaadacabaaaafeacaaaaaaadaaaappabaaaaaa add r1.xy, r1.xyyy, c3.w\n"+
				"\t\taaaaaaaaaaaaaiacacaaaaaaabaaaaaaaaaaaaaaaaaaaaaa mov r0.w, c2.x\n"+
				"\t\taaaaaaaaaaaaahacabaaaakeacaaaaaaaaaaaaaaaaaaaaaa mov r0.xyz, r1.xyzz\n"+
				"\t\tbgaaaaaaaaaaahacaaaaaakeacaaaaaaaaaaaaaaaaaaaaaa sat r0.xyz, r0.xyzz\n"+
				"\t\taaaaaaaaaaaaapadaaaaaaoeacaaaaaaaaaaaaaaaaaaaaaa mov o0, r0\n"+
				"\t\t\"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\t}\n"+
				"\n"+
				"\t\t#LINE 128\n"+
				"\n"+
				"\t\t\t\t}\t\t\n"+
				"\t\t\t}\n"+
				"\n"+
				"\t\t\tFallBack Off\n"+
				"\t\t}";
				
		}

		// Any version string starting with neither "4." nor "3." lands here. The caller then
		// receives a string with no shader in it, not an error, so it has to check for that result
		// itself before using the text.
		return "";
	}
	}

}
