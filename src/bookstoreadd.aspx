<%@ Page Language="C#" Inherits="TeachBookManager.bookstoreadd" %>
<!-- #include file="header.inc" -->
<h2>教材入库</h2>
<form method="post">
<p>书名：<input name="bookname" /></p>
<p>分类：<input type="number" name="sortid" /></p>
<p>数量：<input type="number" name="counts" /></p>
<p>入库日期：<input type="date" name="datetime" /></p>
<p>签收人：<input name="signer" /></p>
<p>送书人：<input name="sender" /></p>
<p>版权：<input name="copyright" /></p>
<p>备注：<input name="note" /></p>
<p><input type="submit" value="保存" /></p>
</form>
</body></html>
