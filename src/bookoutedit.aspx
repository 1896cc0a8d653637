<%@ Page Language="C#" Inherits="TeachBookManager.bookoutedit" %>
<!-- #include file="header.inc" -->
<h2>编辑《<%: bookstore.bookname %>》出库单</h2>
<form method="post">
<p>数量：<input type="number" name="counts" value="<%= bookoutinfo.counts %>" /></p>
<p>出库日期：<input type="date" name="datetime" value="<%= bookoutinfo.datetime.ToString("yyyy-MM-dd") %>" /></p>
<p>学生：<input name="student" value="<%: bookoutinfo.student %>" /></p>
<p>班级：<input name="class" value="<%: bookoutinfo.stucla %>" /></p>
<p>签收人：<input name="signer" value="<%: bookoutinfo.signer %>" /></p>
<p>备注：<input name="note" value="<%: bookoutinfo.note %>" /></p>
<p><input type="submit" value="保存" /></p>
</form>
</body></html>
